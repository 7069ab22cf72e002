namespace Veldetro.Core.Skills.Chords
{
    /// <summary>How a degree changes a chord (MusicXML degree-type).</summary>
    public enum HarmonicOp : byte
    {
        Add = 0,
        Alter,
        Subtract,
    }
}
