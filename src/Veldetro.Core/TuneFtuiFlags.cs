using System;

namespace Veldetro.Core;

/// <summary>
/// First-time user information already shown to this user (stored in the preferences).
/// </summary>
[Flags]
public enum TuneFtuiFlags : ulong
{
    None = 0,
}
