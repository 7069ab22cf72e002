// Stand-in for DryWetMidi's SevenBitNumber and FourBitNumber: bytes limited to the range a MIDI data byte or channel allows.
using System;

namespace Melanchall.DryWetMidi.Common;

public readonly struct SevenBitNumber
{
    private readonly byte _value;

    public SevenBitNumber(byte value)
    {
        if (value > 127) throw new ArgumentOutOfRangeException(nameof(value), value, "a seven-bit number is 0..127");
        _value = value;
    }

    public static explicit operator SevenBitNumber(byte value) => new(value);
    public static implicit operator byte(SevenBitNumber number) => number._value;

    public override string ToString() => _value.ToString();
}

public readonly struct FourBitNumber
{
    private readonly byte _value;

    public FourBitNumber(byte value)
    {
        if (value > 15) throw new ArgumentOutOfRangeException(nameof(value), value, "a four-bit number is 0..15");
        _value = value;
    }

    /// <summary>
    /// Unlike DryWetMidi's FourBitNumber, this stub has no implicit conversion back to byte, so its
    /// value can't be read out.
    /// </summary>
    public static explicit operator FourBitNumber(byte value) => new(value);

    public override string ToString() => _value.ToString();
}
