/*
 * Bit flags for a section; Playable and Video combine to 3.
 */
using System;

namespace Veldetro.Core.WebPages;

[Flags]
public enum WebPageSectionFlags : uint
{
    None = 0,
    Playable = 1 << 0,
    Video = 1 << 1,
}
