/*
 * Note head shapes, each stored as one byte; Normal is 0, so a default value reads as a normal
 * head, and the other members count up in declared order.
 */
namespace Veldetro.Core.Songs.Scores
{
    /// <summary>The shape of a note head (MusicXML notehead values).</summary>
    public enum NoteHead : byte
    {
        Normal = 0,
        Slash,
        Triangle,
        Diamond,
        Square,
        Cross,
        X,
        CircleX,
        InvertedTriangle,
        ArrowDown,
        ArrowUp,
        Circled,
        Slashed,
        BackSlashed,
        Cluster,
        CircleDot,
        LeftTriangle,
        Rectangle,
        None,
        Other,
    }
}
