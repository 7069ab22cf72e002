// Stand-in for DryWetMidi's MIDI events: the note and meta events of a standard MIDI file that the project reads.
using Melanchall.DryWetMidi.Common;

namespace Melanchall.DryWetMidi.Core;

public abstract class MidiEvent
{
    /// <summary>Ticks since the previous event of the track.</summary>
    public long DeltaTime { get; set; }
}

public abstract class ChannelEvent : MidiEvent
{
    public FourBitNumber Channel { get; set; }
}

public abstract class NoteEvent : ChannelEvent
{
    protected NoteEvent(SevenBitNumber noteNumber, SevenBitNumber velocity)
    {
        NoteNumber = noteNumber;
        Velocity = velocity;
    }

    public SevenBitNumber NoteNumber { get; set; }
    public SevenBitNumber Velocity { get; set; }

    public override string ToString() => $"{GetType().Name}({NoteNumber}, {Velocity}) ch{Channel} +{DeltaTime}";
}

public sealed class NoteOnEvent : NoteEvent
{
    public NoteOnEvent(SevenBitNumber noteNumber, SevenBitNumber velocity) : base(noteNumber, velocity) { }
}

public sealed class NoteOffEvent : NoteEvent
{
    public NoteOffEvent(SevenBitNumber noteNumber, SevenBitNumber velocity) : base(noteNumber, velocity) { }
}

public abstract class MetaEvent : MidiEvent
{
}

public sealed class SetTempoEvent : MetaEvent
{
    public long MicrosecondsPerQuarterNote { get; set; } = TempoMapDefaults.MicrosecondsPerQuarterNote;
}

public sealed class TimeSignatureEvent : MetaEvent
{
    public byte Numerator { get; set; } = 4;

    /// <summary>The note value of a beat (4 is a quarter), not the power of two the file stores.</summary>
    public byte Denominator { get; set; } = 4;
}

public sealed class SequenceTrackNameEvent : MetaEvent
{
    public string Text { get; set; }
}

internal static class TempoMapDefaults
{
    public const long MicrosecondsPerQuarterNote = 500_000;
}
