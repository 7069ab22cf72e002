// Stand-in for Bass.Net's BASSmix add-on: mixer streams that sum the decoding channels added to them.
namespace Un4seen.Bass.AddOn.Mix;

public static class BassMix
{
    public static int BASS_Mixer_StreamCreate(int freq, int chans, BASSFlag flags)
    {
        lock (Bass.Lock)
        {
            var device = Bass.CurrentDevice();
            if (device < 0) return 0;
            if (freq <= 0 || chans < 1) return Bass.Fail(BASSError.BASS_ERROR_FORMAT, 0);
            return Bass.Add(new MixerChannel(Bass.NextHandle(), device, freq, chans, flags));
        }
    }

    /// <summary>Adds a decoding channel to a mixer; a channel can be in one mixer at a time.</summary>
    public static bool BASS_Mixer_StreamAddChannel(int handle, int channel, BASSFlag flags)
    {
        lock (Bass.Lock)
        {
            if (Bass.Find(handle) is not MixerChannel mixer) return Bass.Fail(BASSError.BASS_ERROR_HANDLE);
            var source = Bass.Find(channel);
            if (source == null || source == mixer) return Bass.Fail(BASSError.BASS_ERROR_HANDLE);
            if (!source.IsDecode) return Bass.Fail(BASSError.BASS_ERROR_DECODE);
            if (source.Mixer != null) return Bass.Fail(BASSError.BASS_ERROR_ALREADY);
            source.Mixer = mixer;
            mixer.Sources.Add(source);
            return Bass.Ok();
        }
    }

    public static bool BASS_Mixer_ChannelRemove(int handle)
    {
        lock (Bass.Lock)
        {
            var source = Bass.Find(handle);
            if (source == null) return false;
            if (source.Mixer == null) return Bass.Fail(BASSError.BASS_ERROR_NOTAVAIL);
            source.Mixer.Sources.Remove(source);
            source.Mixer = null;
            return Bass.Ok();
        }
    }
}
