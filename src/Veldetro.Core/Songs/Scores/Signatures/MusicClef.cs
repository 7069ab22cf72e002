/*
 * Clef compared by one packed int: the sign in the low byte, the line in the next byte and the
 * octave shift from bit 16 up. The int constructor unpacks that number, and equality and hashing
 * both use it.
 */
using System;

namespace Veldetro.Core.Songs.Scores.Signatures
{
    /// <summary>A clef: its sign, the staff line it sits on (1 = bottom) and its octave shift (-1 for a tenor "8vb" clef).</summary>
    public class MusicClef : IEquatable<MusicClef>
    {
        public static readonly MusicClef Treble = new(ClefSign.G, 2, 0);
        public static readonly MusicClef Bass = new(ClefSign.F, 4, 0);

        public MusicClef(ClefSign sign, byte? line = null, sbyte octaveShift = 0)
        {
            Sign = sign;
            // With no line given, the sign's usual line is looked up.
            Line = line ?? ClefSigns.GetClefLine(sign);
            OctaveShift = octaveShift;
        }

        /// <summary>Unpacks <see cref="Value"/>.</summary>
        public MusicClef(int value) : this((ClefSign) (value & 0xff), (byte) ((value >> 8) & 0xff), (sbyte) (value >> 16))
        {
        }

        public ClefSign Sign { get; }

        public int Line { get; }

        public int OctaveShift { get; }

        /// <summary>
        /// Bass packs to 1 | 4 &lt;&lt; 8 = 1025. A shift of -1 fills the high bits, and the
        /// constructor's arithmetic shift right by 16 restores -1.
        /// </summary>
        public int Value => (int) Sign | (Line << 8) | (OctaveShift << 16);

        public bool Equals(MusicClef other) => other is not null && other.Value == Value;

        public override bool Equals(object obj) => obj is MusicClef c && Equals(c);

        public override int GetHashCode() => Value;

        public override string ToString() => $"{Sign}{Line}{(OctaveShift == 0 ? "" : OctaveShift.ToString("+0;-0"))}";
    }
}
