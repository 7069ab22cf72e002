namespace Veldetro.Core.Sounds.Notes
{
    /// <summary>The seven letters of a staff (one step each), in scale order from C.</summary>
    public enum NoteLetter : byte
    {
        C = 0,
        D = 1,
        E = 2,
        F = 3,
        G = 4,
        A = 5,
        B = 6,
    }
}
