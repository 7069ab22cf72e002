namespace Veldetro.Core.Sounds.Notes
{
    /// <summary>
    /// A spelled note name: a letter and its alteration (double flat .. double sharp).
    /// The value is letter * 5 + alteration + 2.
    /// </summary>
    public enum NoteProperName : byte
    {
        CFlatFlat, CFlat, C, CSharp, CSharpSharp,
        DFlatFlat, DFlat, D, DSharp, DSharpSharp,
        EFlatFlat, EFlat, E, ESharp, ESharpSharp,
        FFlatFlat, FFlat, F, FSharp, FSharpSharp,
        GFlatFlat, GFlat, G, GSharp, GSharpSharp,
        AFlatFlat, AFlat, A, ASharp, ASharpSharp,
        BFlatFlat, BFlat, B, BSharp, BSharpSharp,
    }
}
