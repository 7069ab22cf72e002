using System;

namespace Veldetro.Core.Sounds.Notes
{
    /// <summary>
    /// A written note value with dots, and (for tuplets) how many of them there are.
    /// <see cref="Value"/> packs all three into one number so a span can store it.
    /// </summary>
    public class NoteLength : IEquatable<NoteLength>
    {
        private const int FragmentOffset = 8;

        public NoteLength(BeatFragment fragment, byte dotCount, ushort number = 1)
        {
            BeatFragment = fragment;
            DotCount = dotCount;
            Number = number;
        }

        public NoteLength(long value)
            : this((BeatFragment) (((value >> 8) & 0xff) - FragmentOffset), (byte) (value & 0xff), (ushort) (value >> 16))
        {
        }

        public BeatFragment BeatFragment { get; }

        public byte DotCount { get; }

        public ushort Number { get; }

        public long Value => ((long) Number << 16) | ((long) ((int) BeatFragment + FragmentOffset) << 8) | DotCount;

        public bool Equals(NoteLength other) => other is not null && other.Value == Value;

        public override bool Equals(object obj) => obj is NoteLength l && Equals(l);

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => $"{Number}x{BeatFragment}{new string('.', DotCount)}";
    }
}
