// Stand-in for DryWetMidi's MIDI events: the channel, meta and system exclusive events a standard MIDI file holds.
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

public sealed class NoteAftertouchEvent : ChannelEvent
{
    public SevenBitNumber NoteNumber { get; set; }
    public SevenBitNumber AftertouchValue { get; set; }
}

public sealed class ControlChangeEvent : ChannelEvent
{
    public SevenBitNumber ControlNumber { get; set; }
    public SevenBitNumber ControlValue { get; set; }
}

public sealed class ProgramChangeEvent : ChannelEvent
{
    public SevenBitNumber ProgramNumber { get; set; }
}

public sealed class ChannelAftertouchEvent : ChannelEvent
{
    public SevenBitNumber AftertouchValue { get; set; }
}

public sealed class PitchBendEvent : ChannelEvent
{
    /// <summary>0..16383, 8192 is no bend.</summary>
    public ushort PitchValue { get; set; }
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

/// <summary>Any other meta event, kept with its type byte and data.</summary>
public sealed class UnknownMetaEvent : MetaEvent
{
    public UnknownMetaEvent(byte statusByte, byte[] data)
    {
        StatusByte = statusByte;
        Data = data;
    }

    public byte StatusByte { get; }
    public byte[] Data { get; }
}

public sealed class SysExEvent : MidiEvent
{
    public SysExEvent(byte[] data) => Data = data;

    public byte[] Data { get; }
}

internal static class TempoMapDefaults
{
    public const long MicrosecondsPerQuarterNote = 500_000;
}
