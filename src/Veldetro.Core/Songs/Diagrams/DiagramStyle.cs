using System;

namespace Veldetro.Core.Songs.Diagrams
{
    /// <summary>How a diagram is drawn.</summary>
    [Flags]
    public enum DiagramStyle : ulong
    {
        None = 0,
        Keyboard = 1 << 0,
        Staff = 1 << 1,
        NoteNames = 1 << 2,
    }
}
