/*
 * Carries a read-only note path on a transient data object.
 */
using IZ.Core.Data;

namespace Veldetro.Core.Engraving;

public class EngravingTheme : TransientObject
{
    public string NotePath { get; }
}
