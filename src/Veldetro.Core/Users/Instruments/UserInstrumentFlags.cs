/*
 * Bit flags of an instrument; re-registration keeps only HasBeenUsed.
 */
using System;

namespace Veldetro.Core.Users.Instruments;

[Flags]
public enum UserInstrumentFlags : uint
{
    None = 0,
    IsDefault = 1 << 0,
    IsSelected = 1 << 1,
    IsConnected = 1 << 2,
    HasBeenUsed = 1 << 3,
}
