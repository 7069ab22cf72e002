// Stand-in for Bass.Net's Bass class over stand-in devices: device lists, init/free, config, push streams, channel data, DSPs and recording.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Un4seen.Bass;

public static class Bass
{
    internal static readonly object Lock = new();
    internal static readonly Dictionary<int, BassChannel> Channels = new();

    // output device 0 is "no sound" (decoding and mixing only), 1 the default output; one recording device
    private static readonly (string Name, string Driver, DeviceType Type, bool IsDefault)[] Outputs =
    {
        ("No sound", "", 0, false),
        ("Default", "default", DeviceType.BASS_DEVICE_TYPE_SPEAKERS, true),
    };
    private static readonly (string Name, string Driver, DeviceType Type, bool IsDefault)[] Inputs =
    {
        ("Default", "default", DeviceType.BASS_DEVICE_TYPE_MICROPHONE, true),
    };
    private const int RecordChannels = 2;

    private static readonly HashSet<int> InitDevices = new();
    private static int _device = -1;
    private static int _recordDevice = -1;
    private static int _nextHandle = 1;
    private static readonly Dictionary<BASSConfig, int> Config = new()
    {
        [BASSConfig.BASS_CONFIG_BUFFER] = 500,
        [BASSConfig.BASS_CONFIG_UPDATEPERIOD] = 100,
        [BASSConfig.BASS_CONFIG_REC_BUFFER] = 2000,
    };

    [ThreadStatic] private static BASSError _error;

    public static BASSError BASS_ErrorGetCode() => _error;

    internal static bool Ok()
    {
        _error = BASSError.BASS_OK;
        return true;
    }

    internal static bool Fail(BASSError error) => Fail(error, false);

    internal static T Fail<T>(BASSError error, T result)
    {
        _error = error;
        return result;
    }

    internal static int NextHandle() => _nextHandle++;

    /// <summary>The channel of a handle, or null (and BASS_ERROR_HANDLE).</summary>
    internal static BassChannel Find(int handle)
    {
        if (Channels.TryGetValue(handle, out var channel)) return channel;
        Fail(BASSError.BASS_ERROR_HANDLE);
        return null;
    }

    /// <summary>The initialized output device new streams go to, or -1 (and BASS_ERROR_INIT).</summary>
    internal static int CurrentDevice()
    {
        if (_device < 0) Fail(BASSError.BASS_ERROR_INIT);
        return _device;
    }

    internal static int Add(BassChannel channel)
    {
        Channels[channel.Handle] = channel;
        Ok();
        return channel.Handle;
    }

    // devices

    public static int BASS_GetDeviceCount() => Outputs.Length;

    public static int BASS_RecordGetDeviceCount() => Inputs.Length;

    public static bool BASS_GetDeviceInfo(int device, BASS_DEVICEINFO info)
    {
        lock (Lock) return FillInfo(Outputs, device, info, InitDevices.Contains(device));
    }

    public static bool BASS_RecordGetDeviceInfo(int device, BASS_DEVICEINFO info)
    {
        lock (Lock) return FillInfo(Inputs, device, info, _recordDevice == device);
    }

    private static bool FillInfo((string Name, string Driver, DeviceType Type, bool IsDefault)[] devices, int device,
        BASS_DEVICEINFO info, bool initialized)
    {
        if (device < 0 || device >= devices.Length) return Fail(BASSError.BASS_ERROR_DEVICE);
        if (info == null) return Fail(BASSError.BASS_ERROR_ILLPARAM);
        var d = devices[device];
        info.name = d.Name;
        info.driver = d.Driver;
        info.type = d.Type;
        info.IsEnabled = true;
        info.IsDefault = d.IsDefault;
        info.IsInitialized = initialized;
        return Ok();
    }

    public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
    {
        lock (Lock)
        {
            if (device == -1) device = Array.FindIndex(Outputs, d => d.IsDefault);
            if (device < 0 || device >= Outputs.Length) return Fail(BASSError.BASS_ERROR_DEVICE);
            if (freq <= 0) return Fail(BASSError.BASS_ERROR_ILLPARAM);
            if (!InitDevices.Add(device)) return Fail(BASSError.BASS_ERROR_ALREADY);
            _device = device;
            return Ok();
        }
    }

    /// <summary>Frees the current output device and every stream made on it.</summary>
    public static bool BASS_Free()
    {
        lock (Lock)
        {
            if (CurrentDevice() < 0) return false;
            foreach (var channel in Channels.Values.Where(c => c.Device == _device && c is not RecordChannel).ToList())
                Remove(channel);
            InitDevices.Remove(_device);
            _device = InitDevices.Count > 0 ? InitDevices.First() : -1;
            return Ok();
        }
    }

    public static bool BASS_Stop()
    {
        lock (Lock)
        {
            if (CurrentDevice() < 0) return false;
            foreach (var channel in Channels.Values.Where(c => c.Device == _device && c is not RecordChannel))
                channel.Playing = false;
            return Ok();
        }
    }

    public static bool BASS_SetConfig(BASSConfig option, int value)
    {
        lock (Lock)
        {
            if (value < 0) return Fail(BASSError.BASS_ERROR_ILLPARAM);
            // Values are only stored. Of them, only BASS_CONFIG_REC_BUFFER is read back (by
            // BASS_Update), so the buffer and update-period settings change nothing here, unlike
            // in real BASS.
            Config[option] = value;
            return Ok();
        }
    }

    /// <summary>Updates the device: recordings hand the silence recorded since the last update to their callbacks.</summary>
    public static bool BASS_Update(int length)
    {
        List<(RecordChannel Channel, int Bytes)> due;
        lock (Lock)
        {
            due = Channels.Values.OfType<RecordChannel>()
                .Select(c => (c, c.TakeDueBytes(Config[BASSConfig.BASS_CONFIG_REC_BUFFER])))
                .Where(d => d.Item2 > 0 && d.c.Proc != null)
                .ToList();
        }

        foreach (var (channel, bytes) in due)
        {
            var buffer = Marshal.AllocHGlobal(bytes);
            try
            {
                // The buffer is always zeros, and callbacks run only when BASS_Update is called;
                // real BASS fills it with captured audio and calls the RECORDPROC from its own
                // recording thread.
                Marshal.Copy(new byte[bytes], 0, buffer, bytes);
                if (!channel.Proc(channel.Handle, buffer, bytes, channel.User))
                {
                    lock (Lock) Remove(channel);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        lock (Lock) return CurrentDevice() >= 0 && Ok();
    }

    // channels

    public static bool BASS_ChannelPlay(int handle, bool restart)
    {
        lock (Lock)
        {
            var channel = Find(handle);
            if (channel == null) return false;
            if (channel.IsDecode) return Fail(BASSError.BASS_ERROR_DECODE);
            channel.Playing = true;
            return Ok();
        }
    }

    /// <summary>Stops a channel; a recording ends and its handle is freed.</summary>
    public static bool BASS_ChannelStop(int handle)
    {
        lock (Lock)
        {
            var channel = Find(handle);
            if (channel == null) return false;
            if (channel is RecordChannel) Remove(channel);
            channel.Playing = false;
            return Ok();
        }
    }

    public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value)
    {
        lock (Lock)
        {
            var channel = Find(handle);
            if (channel == null) return false;
            // Only BASS_ATTRIB_VOL is accepted here; real BASS can set many more attributes, such
            // as frequency and pan.
            if (attrib != BASSAttribute.BASS_ATTRIB_VOL || value < 0) return Fail(BASSError.BASS_ERROR_ILLPARAM);
            channel.Volume = value;
            return Ok();
        }
    }

    /// <summary>Adds a DSP callback to a channel; it is called with each block of float samples the channel produces.</summary>
    public static int BASS_ChannelSetDSP(int handle, DSPPROC proc, IntPtr user, int priority)
    {
        lock (Lock)
        {
            var channel = Find(handle);
            if (channel == null) return 0;
            if (proc == null) return Fail(BASSError.BASS_ERROR_ILLPARAM, 0);
            var dsp = NextHandle();
            channel.AddDsp(dsp, proc, user, priority);
            Ok();
            return dsp;
        }
    }

    /// <summary>Takes the channel's next samples as floats; length is in bytes, or'ed with BASS_DATA_FLOAT. Returns the bytes written, or -1.</summary>
    public static int BASS_ChannelGetData(int handle, float[] buffer, int length)
    {
        lock (Lock)
        {
            var channel = Find(handle);
            if (channel == null) return -1;
            // Recordings give BASS_ERROR_NOTAVAIL in this stub, whereas real BASS lets
            // BASS_ChannelGetData read from a recording channel's buffer.
            if (channel is RecordChannel) return Fail(BASSError.BASS_ERROR_NOTAVAIL, -1);
            // Whatever the length holds besides BASS_DATA_FLOAT is taken as a byte count of
            // floats, with or without the flag, and is capped by the array; real BASS returns the
            // channel's own sample format when the flag is absent.
            var count = Math.Min((length & ~(int)BASSData.BASS_DATA_FLOAT) / sizeof(float), buffer.Length);
            var n = channel.GetData(buffer, count);
            Ok();
            return n * sizeof(float);
        }
    }

    // streams

    public static int BASS_StreamCreatePush(int freq, int chans, BASSFlag flags, IntPtr user)
    {
        lock (Lock)
        {
            var device = CurrentDevice();
            if (device < 0) return 0;
            if (freq <= 0 || chans < 1) return Fail(BASSError.BASS_ERROR_FORMAT, 0);
            return Add(new PushChannel(NextHandle(), device, freq, chans, flags));
        }
    }

    /// <summary>Queues data (floats or 16-bit samples, as the stream was made) on a push stream; returns the bytes queued, or -1.</summary>
    public static int BASS_StreamPutData(int handle, IntPtr buffer, int length)
    {
        lock (Lock)
        {
            var channel = Find(handle);
            if (channel == null) return -1;
            if (channel is not PushChannel push) return Fail(BASSError.BASS_ERROR_NOTAVAIL, -1);
            // A length carrying BASS_STREAMPROC_END (the sign bit) fails here, while real BASS
            // takes that flag as marking the end of the stream's data.
            if (length < 0) return Fail(BASSError.BASS_ERROR_ILLPARAM, -1);

            var isFloat = (push.Flags & BASSFlag.BASS_SAMPLE_FLOAT) != 0;
            float[] samples;
            if (isFloat)
            {
                samples = new float[length / sizeof(float)];
                Marshal.Copy(buffer, samples, 0, samples.Length);
            }
            else
            {
                var pcm = new short[length / sizeof(short)];
                Marshal.Copy(buffer, pcm, 0, pcm.Length);
                samples = pcm.Select(s => s / 32768f).ToArray();
            }

            push.Put(samples);
            Ok();
            return push.Queued * (isFloat ? sizeof(float) : sizeof(short));
        }
    }

    public static bool BASS_StreamFree(int handle)
    {
        lock (Lock)
        {
            var channel = Find(handle);
            if (channel == null) return false;
            Remove(channel);
            return Ok();
        }
    }

    internal static void Remove(BassChannel channel)
    {
        Channels.Remove(channel.Handle);
        channel.Mixer?.Sources.Remove(channel);
        channel.Mixer = null;
        if (channel is MixerChannel mixer)
        {
            foreach (var source in mixer.Sources) source.Mixer = null;
            mixer.Sources.Clear();
        }
    }

    // recording

    public static bool BASS_RecordInit(int device)
    {
        lock (Lock)
        {
            if (device == -1) device = Array.FindIndex(Inputs, d => d.IsDefault);
            if (device < 0 || device >= Inputs.Length) return Fail(BASSError.BASS_ERROR_DEVICE);
            if (_recordDevice >= 0) return Fail(BASSError.BASS_ERROR_ALREADY);
            _recordDevice = device;
            return Ok();
        }
    }

    public static bool BASS_RecordGetInfo(BASS_RECORDINFO info)
    {
        lock (Lock)
        {
            if (_recordDevice < 0) return Fail(BASSError.BASS_ERROR_INIT);
            if (info == null) return Fail(BASSError.BASS_ERROR_ILLPARAM);
            info.Channels = RecordChannels;
            return Ok();
        }
    }

    /// <summary>Starts recording; proc receives the recorded data (silence) as BASS_Update runs.</summary>
    public static int BASS_RecordStart(int freq, int chans, BASSFlag flags, RECORDPROC proc, IntPtr user)
    {
        lock (Lock)
        {
            if (_recordDevice < 0) return Fail(BASSError.BASS_ERROR_INIT, 0);
            if (freq <= 0 || chans < 1 || chans > RecordChannels) return Fail(BASSError.BASS_ERROR_FORMAT, 0);
            return Add(new RecordChannel(NextHandle(), _recordDevice, freq, chans, flags, proc, user));
        }
    }

    public static bool BASS_RecordFree()
    {
        lock (Lock)
        {
            if (_recordDevice < 0) return Fail(BASSError.BASS_ERROR_INIT);
            foreach (var channel in Channels.Values.OfType<RecordChannel>().ToList())
                Remove(channel);
            _recordDevice = -1;
            return Ok();
        }
    }
}
