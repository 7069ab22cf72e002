namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>The finger that plays a note (1 = thumb); <see cref="None"/> when not written.</summary>
    public enum FingerNumber : uint
    {
        None = 0,
        Thumb = 1,
        Index = 2,
        Middle = 3,
        Ring = 4,
        Pinky = 5,
    }
}
