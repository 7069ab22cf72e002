namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>What a beam does at a note (MusicXML beam values).</summary>
    public enum BeamFlag : byte
    {
        None = 0,
        Begin = 1,
        Continue = 2,
        End = 3,
        ForwardHook = 4,
        BackwardHook = 5,
    }
}
