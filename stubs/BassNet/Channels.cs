// Stand-in for the channels behind Bass.Net's handles: push streams, mixers, MIDI synth streams and recordings, producing float samples.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Un4seen.Bass.AddOn.Midi;

namespace Un4seen.Bass;

internal abstract class BassChannel
{
    private readonly List<(int Handle, DSPPROC Proc, IntPtr User, int Priority)> _dsps = new();

    protected BassChannel(int handle, int device, int freq, int chans, BASSFlag flags)
    {
        Handle = handle;
        Device = device;
        Freq = freq;
        Chans = chans;
        Flags = flags;
    }

    public int Handle { get; }
    public int Device { get; }
    public int Freq { get; }
    public int Chans { get; }
    public BASSFlag Flags { get; }
    public float Volume { get; set; } = 1f;
    public bool Playing { get; set; }
    public MixerChannel Mixer { get; set; }

    public bool IsDecode => (Flags & BASSFlag.BASS_STREAM_DECODE) != 0;

    /// <summary>Writes up to count interleaved samples; returns how many it wrote.</summary>
    protected abstract int Render(float[] buffer, int count);

    public void AddDsp(int handle, DSPPROC proc, IntPtr user, int priority)
    {
        _dsps.Add((handle, proc, user, priority));
        _dsps.Sort((a, b) => b.Priority.CompareTo(a.Priority)); // higher priority first
    }

    /// <summary>The channel's next samples: rendered, passed through its DSP callbacks, then scaled by its volume.</summary>
    public unsafe int GetData(float[] buffer, int count)
    {
        count -= count % Chans;
        var n = Render(buffer, count);
        if (n <= 0) return n;

        fixed (float* p = buffer)
        {
            foreach (var dsp in _dsps.ToList())
                dsp.Proc(dsp.Handle, Handle, (IntPtr)p, n * sizeof(float), dsp.User);
        }

        if (Volume != 1f)
        {
            for (var i = 0; i < n; i++)
                buffer[i] *= Volume;
        }

        return n;
    }
}

/// <summary>A stream fed by BASS_StreamPutData.</summary>
internal sealed class PushChannel : BassChannel
{
    private readonly Queue<float> _queue = new();

    public PushChannel(int handle, int device, int freq, int chans, BASSFlag flags) : base(handle, device, freq, chans, flags) { }

    public int Queued => _queue.Count;

    public void Put(float[] samples)
    {
        foreach (var s in samples) _queue.Enqueue(s);
    }

    protected override int Render(float[] buffer, int count)
    {
        var n = Math.Min(count, _queue.Count - _queue.Count % Chans);
        for (var i = 0; i < n; i++) buffer[i] = _queue.Dequeue();
        return n;
    }
}

/// <summary>A mixer: sums its sources, converted to its channel count and rate.</summary>
internal sealed class MixerChannel : BassChannel
{
    public MixerChannel(int handle, int device, int freq, int chans, BASSFlag flags) : base(handle, device, freq, chans, flags) { }

    public List<BassChannel> Sources { get; } = new();

    protected override int Render(float[] buffer, int count)
    {
        var frames = count / Chans;
        Array.Clear(buffer, 0, count);
        var produced = 0;

        foreach (var source in Sources.ToList())
        {
            var sourceFrames = (int)Math.Round(frames * (double)source.Freq / Freq);
            if (sourceFrames == 0) continue;
            var data = new float[sourceFrames * source.Chans];
            var got = source.GetData(data, data.Length) / source.Chans;
            if (got <= 0) continue;

            // nearest sample of the source for each frame of the mix
            var usedFrames = Math.Min(frames, (int)((long)got * frames / sourceFrames));
            for (var i = 0; i < usedFrames; i++)
            {
                var s = (int)((long)i * sourceFrames / frames) * source.Chans;
                for (var c = 0; c < Chans; c++)
                {
                    buffer[i * Chans + c] += source.Chans == Chans ? data[s + c]
                        : source.Chans == 1 ? data[s]
                        : Chans == 1 ? Average(data, s, source.Chans)
                        : c < source.Chans ? data[s + c] : 0f;
                }
            }

            produced = Math.Max(produced, usedFrames);
        }

        return (Flags & BASSFlag.BASS_MIXER_NONSTOP) != 0 ? count : produced * Chans;
    }

    private static float Average(float[] data, int start, int chans)
    {
        var sum = 0f;
        for (var c = 0; c < chans; c++) sum += data[start + c];
        return sum / chans;
    }
}

/// <summary>A MIDI synth stream: each pressed note sounds as a decaying sine, scaled by the volume of its sound fonts.</summary>
internal sealed class MidiChannel : BassChannel
{
    private const double DecaySeconds = 1.5;
    private const double ReleaseSeconds = 0.05;

    private sealed class Voice
    {
        public int Channel;
        public int Note;
        public double Amplitude;
        public double Phase;
        public double Age;
        public double? ReleasedAt;
    }

    private readonly List<Voice> _voices = new();

    public MidiChannel(int handle, int device, int freq, BASSFlag flags) : base(handle, device, freq, 2, flags) { }

    public List<int> Fonts { get; } = new();

    public void NoteOn(int channel, int note, int velocity)
    {
        _voices.RemoveAll(v => v.Channel == channel && v.Note == note);
        _voices.Add(new Voice { Channel = channel, Note = note, Amplitude = velocity / 127.0 });
    }

    public void NoteOff(int channel, int note)
    {
        foreach (var v in _voices.Where(v => v.Channel == channel && v.Note == note && v.ReleasedAt == null))
            v.ReleasedAt = v.Age;
    }

    protected override int Render(float[] buffer, int count)
    {
        Array.Clear(buffer, 0, count);
        var volume = Fonts.Select(BassMidiFonts.GetVolume).DefaultIfEmpty(0f).Max();
        if (volume <= 0f) return count; // no sound font: silence

        var dt = 1.0 / Freq;
        foreach (var v in _voices)
        {
            var step = 2 * Math.PI * 440.0 * Math.Pow(2, (v.Note - 69) / 12.0) * dt;
            for (var i = 0; i < count; i += Chans)
            {
                var envelope = v.Amplitude * Math.Exp(-v.Age / DecaySeconds);
                if (v.ReleasedAt is { } releasedAt) envelope *= Math.Exp(-(v.Age - releasedAt) / ReleaseSeconds);
                var sample = (float)(Math.Sin(v.Phase) * envelope * 0.25 * volume);
                for (var c = 0; c < Chans; c++) buffer[i + c] += sample;
                v.Phase += step;
                v.Age += dt;
            }
        }

        _voices.RemoveAll(v => v.Amplitude * Math.Exp(-v.Age / DecaySeconds) < 1e-4
                               || (v.ReleasedAt is { } r && v.Age - r > ReleaseSeconds * 10));
        return count;
    }
}

/// <summary>A recording: silence is handed to its callback as time passes, when BASS_Update runs.</summary>
internal sealed class RecordChannel : BassChannel
{
    private readonly Stopwatch _clock = Stopwatch.StartNew();
    private long _deliveredFrames;

    public RecordChannel(int handle, int device, int freq, int chans, BASSFlag flags, RECORDPROC proc, IntPtr user)
        : base(handle, device, freq, chans, flags)
    {
        Proc = proc;
        User = user;
        Playing = true;
    }

    public RECORDPROC Proc { get; }
    public IntPtr User { get; }

    /// <summary>The bytes recorded since the last call, at most bufferMs worth (older data is lost, as from a full buffer).</summary>
    public int TakeDueBytes(int bufferMs)
    {
        var due = (long)(_clock.Elapsed.TotalSeconds * Freq) - _deliveredFrames;
        var max = (long)Freq * bufferMs / 1000;
        if (due > max)
        {
            _deliveredFrames += due - max;
            due = max;
        }

        _deliveredFrames += due;
        var bytesPerSample = (Flags & BASSFlag.BASS_SAMPLE_FLOAT) != 0 ? 4 : 2;
        return (int)due * Chans * bytesPerSample;
    }

    protected override int Render(float[] buffer, int count) => 0;
}
