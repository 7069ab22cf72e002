using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings;

/// <summary>What a renderer made of one shape.</summary>
public interface IEngraved
{
}

/// <summary>What a renderer made of one group of shapes.</summary>
public interface IEngravedContainer
{
}

public interface IEngravedGlyph : IEngraved
{
}

public interface IEngravedLine : IEngraved
{
}

public interface IEngravedPath : IEngraved
{
}

public interface IEngravedText : IEngraved
{
}

/// <summary>An element of the engraving, placed relative to its parent.</summary>
public interface IEngravedObject
{
    ZPoint Position { get; }

    ZSize Size { get; }
}
