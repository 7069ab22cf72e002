/*
 * Per-user flag bits; none are defined beyond the zero value.
 */
using System;

namespace Veldetro.Core.Users;

[Flags]
public enum TuneUserFlag : uint
{
    None = 0,
}
