/*
 * Abstract timed model that maps a sound and time to a sound.
 */
using IZ.Core.Data;
using Veldetro.Core.Time;

namespace Veldetro.Core.Sounds;

public abstract class SoundModulator : ModelId, IMicroTimeDuration
{
    public abstract decimal Td { get; }

    public abstract Sound SoundAtTime(Sound sound, float ts);
}
