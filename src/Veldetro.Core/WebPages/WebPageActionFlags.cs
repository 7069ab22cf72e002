/*
 * Flag bits of a page action; only the zero value exists.
 */
using System;

namespace Veldetro.Core.WebPages;

[Flags]
public enum WebPageActionFlags : uint
{
    None = 0,
}
