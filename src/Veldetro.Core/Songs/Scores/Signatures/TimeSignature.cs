/*
 * Holds a measure's numerator and denominator, plus an optional interchangeable pair, and
 * round-trips them through one uint. The uint constructor unpacks what Value packs, one byte per
 * field from the high byte down. Equality and hashing both go through Value, so only the packed
 * bytes matter when comparing.
 */
using System;

namespace Veldetro.Core.Songs.Scores.Signatures
{
    /// <summary>
    /// A time signature (4/4 unless set), optionally with an interchangeable one (e.g. 3/4 (6/8)).
    /// <see cref="Value"/> packs it into one number (0 is 4/4).
    /// </summary>
    public class TimeSignature : IEquatable<TimeSignature>
    {
        public const ushort DefaultNumerator = 4;
        public const ushort DefaultDenominator = 4;

        [System.Text.Json.Serialization.JsonConstructor]
        public TimeSignature(uint value)
        {
            // Byte layout, high to low: numerator, denominator, interchangeable numerator,
            // interchangeable denominator. For example, 3/4 (6/8) packs to 0x03040608. A zero byte
            // means unset, so 0 reads back as 4/4 with no interchangeable pair.
            var num = (ushort) (value >> 24);
            var den = (ushort) ((value >> 16) & 0xff);
            Numerator = num > 0 ? num : DefaultNumerator;
            Denominator = den > 0 ? den : DefaultDenominator;
            var iNum = (ushort) ((value >> 8) & 0xff);
            var iDen = (ushort) (value & 0xff);
            InterchangeableNumerator = iNum == 0 ? null : iNum;
            InterchangeableDenominator = iDen == 0 ? null : iDen;
        }

        /// <summary>
        /// Unlike the packed constructor, this one keeps zeros as given instead of replacing them
        /// with 4, and it leaves both interchangeable values null.
        /// </summary>
        public TimeSignature(ushort numerator, ushort denominator)
        {
            Numerator = numerator;
            Denominator = denominator;
        }

        public ushort Numerator { get; set; }

        public ushort Denominator { get; set; }

        public ushort? InterchangeableNumerator { get; set; }

        public ushort? InterchangeableDenominator { get; set; }

        public uint Value => ((uint) (Numerator & 0xff) << 24) | ((uint) (Denominator & 0xff) << 16)
                             | ((uint) ((InterchangeableNumerator ?? 0) & 0xff) << 8) | (uint) ((InterchangeableDenominator ?? 0) & 0xff);

        public void MakeInterchangeable(ushort? numerator, ushort? denominator)
        {
            InterchangeableNumerator = numerator;
            InterchangeableDenominator = denominator;
        }

        /// <summary>Length of a measure in beat units, given the units in a quarter note.</summary>
        public long GetMeasureBeatDuration(long divisions) => Numerator * divisions * 4 / Denominator;

        /// <summary>
        /// Two signatures are equal when their packed values match, and a null other is never
        /// equal.
        /// </summary>
        public bool Equals(TimeSignature other) => other is not null && other.Value == Value;

        public override bool Equals(object obj) => obj is TimeSignature t && Equals(t);

        public override int GetHashCode() => (int) Value;

        /// <summary>
        /// A missing interchangeable denominator is shown as the main one, so 3/4 with an
        /// interchangeable numerator of 6 prints "3/4 (6/4)".
        /// </summary>
        public override string ToString() => InterchangeableNumerator == null
            ? $"{Numerator}/{Denominator}"
            : $"{Numerator}/{Denominator} ({InterchangeableNumerator}/{InterchangeableDenominator ?? Denominator})";
    }
}
