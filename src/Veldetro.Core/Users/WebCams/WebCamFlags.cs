/*
 * Bit flags describing a webcam's role and which way it faces.
 */
using System;

namespace Veldetro.Core.Users.WebCams;

[Flags]
public enum WebCamFlags : uint
{
    None = 0,
    IsDefault = 1 << 0,
    IsSelected = 1 << 1,
    IsFrontFacing = 1 << 2,
}
