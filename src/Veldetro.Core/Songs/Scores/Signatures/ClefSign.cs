namespace Veldetro.Core.Songs.Scores.Signatures
{
    /// <summary>The sign of a clef (MusicXML clef signs).</summary>
    public enum ClefSign : byte
    {
        G = 0,
        F = 1,
        C = 2,
        Percussion = 3,
        Tab = 4,
        Jianpu = 5,
        None = 6,
    }
}
