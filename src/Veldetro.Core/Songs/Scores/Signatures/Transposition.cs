namespace Veldetro.Core.Songs.Scores.Signatures
{
    /// <summary>
    /// How a part's written notes are transposed to sound (MusicXML transpose): chromatic and diatonic steps,
    /// octaves, and whether it is doubled an octave down. <see cref="Value"/> packs it into one number.
    /// </summary>
    public class Transposition
    {
        public Transposition(long chromatic, long diatonic, long octaveChange, bool doubled)
        {
            Chromatic = (int) chromatic;
            Diatonic = (int) diatonic;
            OctaveChange = (int) octaveChange;
            Doubled = doubled;
        }

        /// <summary>
        /// Each field is a signed 16-bit value, so 0xFFFF in the low bits reads as a chromatic -1.
        /// Bit 48 is the doubled flag.
        /// </summary>
        public Transposition(long value)
            : this((short) (value & 0xffff), (short) ((value >> 16) & 0xffff), (short) ((value >> 32) & 0xffff), ((value >> 48) & 1) == 1)
        {
        }

        public int Chromatic { get; }

        public int Diatonic { get; }

        public int OctaveChange { get; }

        public bool Doubled { get; }

        /// <summary>Semitones from the written to the sounding pitch.</summary>
        public int Semitones => Chromatic + OctaveChange * Sounds.Notes.NoteNames.Count;

        /// <summary>
        /// Each field is kept as 16 bits in two's complement, e.g. -2 packs as 0xFFFE. Values
        /// beyond the short range do not survive the round trip.
        /// </summary>
        public long Value => (ushort) (short) Chromatic | ((long) (ushort) (short) Diatonic << 16)
                             | ((long) (ushort) (short) OctaveChange << 32) | ((Doubled ? 1L : 0L) << 48);

        /// <summary>
        /// E.g. "+2st", "-3st doubled", "0st".
        /// </summary>
        public override string ToString() => $"{Semitones:+0;-0;0}st{(Doubled ? " doubled" : "")}";
    }
}
