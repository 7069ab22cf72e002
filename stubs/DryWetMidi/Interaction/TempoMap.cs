// Stand-in for DryWetMidi's TempoMap: the tempo changes of a MIDI file, turning tick times into metric times.
using System.Collections.Generic;
using System.Linq;
using Melanchall.DryWetMidi.Core;

namespace Melanchall.DryWetMidi.Interaction;

public sealed class TempoMap
{
    // (tick, microseconds per quarter note) from that tick on, sorted by tick
    private readonly List<(long Time, long MicrosecondsPerQuarterNote)> _tempos;

    internal TempoMap(TimeDivision timeDivision, List<(long Time, long MicrosecondsPerQuarterNote)> tempos)
    {
        TimeDivision = timeDivision;
        _tempos = tempos;
    }

    public TimeDivision TimeDivision { get; }

    internal long ToMicroseconds(long ticks)
    {
        if (TimeDivision is SmpteTimeDivision smpte)
        {
            var fps = smpte.FramesPerSecond == 29 ? 29.97 : smpte.FramesPerSecond;
            return (long)(ticks * 1_000_000.0 / (fps * smpte.TicksPerFrame));
        }

        var ticksPerQuarter = (double)((TicksPerQuarterNoteTimeDivision)TimeDivision).TicksPerQuarterNote;
        double micros = 0;
        long lastTime = 0;
        var tempo = TempoMapDefaults.MicrosecondsPerQuarterNote;
        foreach (var change in _tempos.TakeWhile(t => t.Time < ticks))
        {
            micros += (change.Time - lastTime) * tempo / ticksPerQuarter;
            lastTime = change.Time;
            tempo = change.MicrosecondsPerQuarterNote;
        }

        return (long)(micros + (ticks - lastTime) * tempo / ticksPerQuarter);
    }
}

public static class TempoMapManagingUtilities
{
    /// <summary>The tempo changes of every track chunk of the file (a format 1 file keeps them in its first track).</summary>
    public static TempoMap GetTempoMap(this MidiFile file)
    {
        var tempos = file.Chunks
            .OfType<TrackChunk>()
            .SelectMany(c => c.GetTimedEvents())
            .Where(e => e.Event is SetTempoEvent)
            .Select(e => (e.Time, ((SetTempoEvent)e.Event).MicrosecondsPerQuarterNote))
            .OrderBy(t => t.Time) // stable: of two changes at one tick the later one wins
            .ToList();
        return new TempoMap(file.TimeDivision, tempos);
    }
}
