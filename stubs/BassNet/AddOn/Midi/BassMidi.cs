// Stand-in for Bass.Net's BASSMIDI add-on: MIDI synth streams playing notes as simple tones, and the sound fonts they need to sound.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Un4seen.Bass.AddOn.Midi;

public enum BASSMIDIEvent
{
    /// <summary>param: the key in the low byte, the velocity (0 releases) in the next.</summary>
    MIDI_EVENT_NOTE = 1,
}

[Flags]
public enum BASSMIDIEventMode
{
    /// <summary>The events are raw MIDI bytes.</summary>
    BASS_MIDI_EVENTS_RAW = 0x10000,

    /// <summary>Each event has its own status byte (no running status).</summary>
    BASS_MIDI_EVENTS_NORSTATUS = 0x2000000,
}

public struct BASS_MIDI_FONT
{
    public int font;
}

public struct BASS_MIDI_FONTEX
{
    public int font;
    public int spreset;
    public int sbank;
    public int dpreset;
    public int dbank;
}

public static class BassMidi
{
    /// <summary>Creates a MIDI stream with the given number of MIDI channels (stereo float output at freq).</summary>
    public static int BASS_MIDI_StreamCreate(int channels, BASSFlag flags, int freq)
    {
        lock (Bass.Lock)
        {
            var device = Bass.CurrentDevice();
            if (device < 0) return 0;
            if (channels < 1 || freq <= 0) return Bass.Fail(BASSError.BASS_ERROR_ILLPARAM, 0);
            return Bass.Add(new MidiChannel(Bass.NextHandle(), device, freq, flags));
        }
    }

    /// <summary>
    /// Only the font handles are used; spreset, sbank, dpreset and dbank are ignored here, whereas
    /// BASSMIDI uses them to map a font's presets and banks onto the stream.
    /// </summary>
    public static bool BASS_MIDI_StreamSetFonts(int handle, BASS_MIDI_FONTEX[] fonts, int count)
    {
        var handles = new int[Math.Min(count, fonts?.Length ?? 0)];
        for (var i = 0; i < handles.Length; i++) handles[i] = fonts[i].font;
        return SetFonts(handle, handles);
    }

    public static bool BASS_MIDI_StreamSetFonts(int handle, BASS_MIDI_FONT[] fonts, int count)
    {
        var handles = new int[Math.Min(count, fonts?.Length ?? 0)];
        for (var i = 0; i < handles.Length; i++) handles[i] = fonts[i].font;
        return SetFonts(handle, handles);
    }

    private static bool SetFonts(int handle, int[] fonts)
    {
        lock (Bass.Lock)
        {
            if (Bass.Find(handle) is not MidiChannel midi) return Bass.Fail(BASSError.BASS_ERROR_HANDLE);
            foreach (var font in fonts)
            {
                if (!BassMidiFonts.Volumes.ContainsKey(font)) return Bass.Fail(BASSError.BASS_ERROR_HANDLE);
            }

            midi.Fonts.Clear();
            midi.Fonts.AddRange(fonts);
            return Bass.Ok();
        }
    }

    /// <summary>The tones need no samples: checks the stream only.</summary>
    public static bool BASS_MIDI_StreamLoadSamples(int handle)
    {
        lock (Bass.Lock)
        {
            return Bass.Find(handle) is MidiChannel ? Bass.Ok() : Bass.Fail(BASSError.BASS_ERROR_HANDLE);
        }
    }

    public static bool BASS_MIDI_StreamEvent(int handle, int chan, BASSMIDIEvent @event, int param)
    {
        lock (Bass.Lock)
        {
            if (Bass.Find(handle) is not MidiChannel midi) return Bass.Fail(BASSError.BASS_ERROR_HANDLE);
            // Only note events are accepted in this stub. BASSMIDI also takes program, controller,
            // pitch-bend and other event types, which fail here with BASS_ERROR_ILLPARAM.
            if (chan < 0 || chan > 15 || @event != BASSMIDIEvent.MIDI_EVENT_NOTE) return Bass.Fail(BASSError.BASS_ERROR_ILLPARAM);
            var key = param & 0xFF;
            var velocity = (param >> 8) & 0xFF;
            if (key > 127 || velocity > 127) return Bass.Fail(BASSError.BASS_ERROR_ILLPARAM);
            if (velocity == 0) midi.NoteOff(chan, key);
            else midi.NoteOn(chan, key, velocity);
            return Bass.Ok();
        }
    }

    /// <summary>Plays raw MIDI bytes (note on/off; chan is added to each event's channel); returns the number of events, or -1.</summary>
    public static int BASS_MIDI_StreamEvents(int handle, BASSMIDIEventMode mode, int chan, IntPtr events, int length)
    {
        // Only raw bytes are read here; BASSMIDI also accepts arrays of BASS_MIDI_EVENT
        // structures, which this stub rejects.
        if ((mode & BASSMIDIEventMode.BASS_MIDI_EVENTS_RAW) == 0) return Bass.Fail(BASSError.BASS_ERROR_ILLPARAM, -1);
        var data = new byte[Math.Max(length, 0)];
        Marshal.Copy(events, data, 0, data.Length);

        var count = 0;
        byte status = 0;
        for (var i = 0; i < data.Length;)
        {
            if (data[i] >= 0x80) status = data[i++];
            else if ((mode & BASSMIDIEventMode.BASS_MIDI_EVENTS_NORSTATUS) != 0 || status == 0) return Bass.Fail(BASSError.BASS_ERROR_ILLPARAM, -1);
            var size = (status & 0xF0) is 0xC0 or 0xD0 ? 1 : 2;
            if (i + size > data.Length) break;
            var type = status & 0xF0;
            // Messages other than note on and note off are skipped but still counted, whereas
            // BASSMIDI applies them to the stream.
            if (type is 0x80 or 0x90)
            {
                var velocity = type == 0x80 ? 0 : data[i + 1];
                if (!BASS_MIDI_StreamEvent(handle, ((status & 0x0F) + chan) & 0x0F, BASSMIDIEvent.MIDI_EVENT_NOTE, data[i] | (velocity << 8)))
                    return -1;
            }

            i += size;
            count++;
        }

        return count;
    }

    /// <summary>Opens a SoundFont 2 file (a RIFF "sfbk" file); returns its handle, or 0.</summary>
    public static int BASS_MIDI_FontInit(string file)
    {
        byte[] header;
        try
        {
            using var stream = File.OpenRead(file);
            header = new byte[12];
            if (stream.Read(header, 0, 12) < 12) header = null;
        }
        catch (Exception)
        {
            return Bass.Fail(BASSError.BASS_ERROR_FILEOPEN, 0);
        }

        if (header == null || Encoding.ASCII.GetString(header, 0, 4) != "RIFF" || Encoding.ASCII.GetString(header, 8, 4) != "sfbk")
            return Bass.Fail(BASSError.BASS_ERROR_FILEFORM, 0);

        lock (Bass.Lock)
        {
            var handle = Bass.NextHandle();
            BassMidiFonts.Volumes[handle] = 1f;
            Bass.Ok();
            return handle;
        }
    }

    public static bool BASS_MIDI_FontSetVolume(int handle, float volume)
    {
        lock (Bass.Lock)
        {
            if (!BassMidiFonts.Volumes.ContainsKey(handle)) return Bass.Fail(BASSError.BASS_ERROR_HANDLE);
            if (volume < 0) return Bass.Fail(BASSError.BASS_ERROR_ILLPARAM);
            BassMidiFonts.Volumes[handle] = volume;
            return Bass.Ok();
        }
    }

    public static bool BASS_MIDI_FontFree(int handle)
    {
        lock (Bass.Lock)
        {
            return BassMidiFonts.Volumes.Remove(handle) ? Bass.Ok() : Bass.Fail(BASSError.BASS_ERROR_HANDLE);
        }
    }
}

/// <summary>The open sound fonts and their volumes.</summary>
internal static class BassMidiFonts
{
    public static readonly Dictionary<int, float> Volumes = new();

    public static float GetVolume(int font) => Volumes.TryGetValue(font, out var volume) ? volume : 0f;
}
