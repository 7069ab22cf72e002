namespace Veldetro.Core.Engraving;

/// <summary>Paper sizes; <see cref="PageSizeExtensions"/> gives their dimensions.</summary>
public enum PageSize
{
    Letter,
    Legal,
    Tabloid,
    Orchestral,
}
