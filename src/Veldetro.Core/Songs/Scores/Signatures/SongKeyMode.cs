namespace Veldetro.Core.Songs.Scores.Signatures
{
    /// <summary>The mode of a key (MusicXML key modes); each has its tonic a number of fifths from the major tonic.</summary>
    public enum SongKeyMode : byte
    {
        Major = 0,
        Minor = 1,
        Dorian = 2,
        Phrygian = 3,
        Lydian = 4,
        Mixolydian = 5,
        Aeolian = 6,
        Ionian = 7,
        Locrian = 8,
    }
}
