// Stand-in for DryWetMidi's timed events: a track's events with their absolute times, in ticks or as metric time.
using System;
using System.Collections.Generic;
using Melanchall.DryWetMidi.Core;

namespace Melanchall.DryWetMidi.Interaction;

public interface ITimeSpan
{
}

public sealed class MetricTimeSpan : ITimeSpan
{
    public MetricTimeSpan(long totalMicroseconds)
    {
        TotalMicroseconds = totalMicroseconds;
    }

    public long TotalMicroseconds { get; }

    public override string ToString() => TimeSpan.FromTicks(TotalMicroseconds * 10).ToString();
}

public sealed class TimedEvent
{
    public TimedEvent(MidiEvent midiEvent, long time)
    {
        Event = midiEvent;
        Time = time;
    }

    public MidiEvent Event { get; }

    /// <summary>Ticks since the start of the track.</summary>
    public long Time { get; }

    public TTimeSpan TimeAs<TTimeSpan>(TempoMap tempoMap) where TTimeSpan : ITimeSpan
    {
        if (typeof(TTimeSpan) == typeof(MetricTimeSpan))
            return (TTimeSpan)(ITimeSpan)new MetricTimeSpan(tempoMap.ToMicroseconds(Time));
        // Only metric time is supported here; DryWetMidi's TimeAs also converts to its other time
        // span types, such as musical or bar/beat time.
        throw new NotSupportedException($"time as {typeof(TTimeSpan).Name}");
    }
}

public static class TimedEventsManagingUtilities
{
    public static List<TimedEvent> GetTimedEvents(this TrackChunk trackChunk)
    {
        var result = new List<TimedEvent>(trackChunk.Events.Count);
        long time = 0;
        foreach (var e in trackChunk.Events)
        {
            time += e.DeltaTime;
            result.Add(new TimedEvent(e, time));
        }

        return result;
    }
}
