using Veldetro.Core.Engraving.Engravings;

namespace Veldetro.Core.Songs.Scores.Spans
{
    public static class JumpTypes
    {
        /// <summary>The sign drawn for a jump (segno and coda); the others are written as text.</summary>
        public static GlyphName? ToGlyphName(this JumpType jump) => jump switch
        {
            JumpType.Segno => GlyphName.Segno,
            JumpType.Coda => GlyphName.Coda,
            _ => null,
        };

        /// <summary>The text written for a jump when the music gives none.</summary>
        public static string ToText(this JumpType jump) => jump switch
        {
            JumpType.ToCoda => "To Coda",
            JumpType.DcAlCoda => "D.C. al Coda",
            JumpType.DcAlFine => "D.C. al Fine",
            JumpType.DsAlCoda => "D.S. al Coda",
            JumpType.DsAlFine => "D.S. al Fine",
            JumpType.AlFine => "al Fine",
            JumpType.Fine => "Fine",
            _ => null,
        };
    }
}
