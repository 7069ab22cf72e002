namespace Veldetro.Core.Sounds.Notes
{
    /// <summary>The twelve pitch classes (semitone within an octave, from C), spelled with sharps.</summary>
    public enum NoteName : byte
    {
        C = 0,
        CSharp = 1,
        D = 2,
        DSharp = 3,
        E = 4,
        F = 5,
        FSharp = 6,
        G = 7,
        GSharp = 8,
        A = 9,
        ASharp = 10,
        B = 11,
    }
}
