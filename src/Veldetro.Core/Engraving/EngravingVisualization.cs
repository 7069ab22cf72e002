namespace Veldetro.Core.Engraving;

public enum EngravingVisualization
{
    /// <summary>One row that scrolls sideways</summary>
    InfiniteScroll,

    /// <summary>Rows on pages</summary>
    SheetMusic,
}
