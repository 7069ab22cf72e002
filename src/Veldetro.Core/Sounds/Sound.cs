/*
 * Holds a note pitch and an optional, nullable volume.
 */
using Veldetro.Core.Sounds.Notes;

namespace Veldetro.Core.Sounds;

public class Sound
{
    public NotePitch Pitch { get; set; }

    public decimal? Volume { get; set; }
}
