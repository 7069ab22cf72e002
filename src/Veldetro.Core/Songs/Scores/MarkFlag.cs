/*
 * Bit flags for mark notations; each member owns one bit, so they combine.
 */
using System;

namespace Veldetro.Core.Songs.Scores
{
    [Flags]
    public enum MarkFlag : ulong
    {
        None = 0,
        Fermata = 1 << 0,
        FermataInverted = 1 << 1,
        Arpeggiate = 1 << 2,
    }
}
