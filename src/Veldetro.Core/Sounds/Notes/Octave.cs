namespace Veldetro.Core.Sounds.Notes
{
    /// <summary>An octave number (scientific pitch notation: middle C starts octave 4).</summary>
    public class Octave
    {
        /// <summary>The octave of the highest MIDI note (G9).</summary>
        public static readonly Octave Highest = new(9);

        public Octave(ushort number)
        {
            Number = number;
        }

        public ushort Number { get; }

        public override string ToString() => Number.ToString();
    }
}
