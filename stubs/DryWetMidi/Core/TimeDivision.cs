// Stand-in for DryWetMidi's time divisions: how a MIDI file's ticks relate to quarter notes or to SMPTE frames.
namespace Melanchall.DryWetMidi.Core;

public abstract class TimeDivision
{
}

public sealed class TicksPerQuarterNoteTimeDivision : TimeDivision
{
    public TicksPerQuarterNoteTimeDivision(short ticksPerQuarterNote)
    {
        TicksPerQuarterNote = ticksPerQuarterNote;
    }

    public short TicksPerQuarterNote { get; }
}

public sealed class SmpteTimeDivision : TimeDivision
{
    public SmpteTimeDivision(byte framesPerSecond, byte ticksPerFrame)
    {
        FramesPerSecond = framesPerSecond;
        TicksPerFrame = ticksPerFrame;
    }

    /// <summary>24, 25, 29 (30 drop-frame, 29.97) or 30.</summary>
    public byte FramesPerSecond { get; }
    public byte TicksPerFrame { get; }
}
