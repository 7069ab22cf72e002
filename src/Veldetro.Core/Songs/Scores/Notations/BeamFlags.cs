using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldetro.Core.Songs.Scores.Notations
{
    /// <summary>
    /// The beams at a mark, one <see cref="BeamFlag"/> per beam level (level 1 is the eighth-note beam).
    /// <see cref="Value"/> packs them into one number, 4 bits a level.
    /// </summary>
    public class BeamFlags
    {
        public const int MaxLevels = 8;

        private readonly BeamFlag[] _levels = new BeamFlag[MaxLevels];

        public BeamFlags() { }

        public BeamFlags(uint value)
        {
            for (var i = 0; i < MaxLevels; i++)
                _levels[i] = (BeamFlag) ((value >> (i * 4)) & 0xf);
        }

        public uint Value
        {
            get
            {
                uint value = 0;
                for (var i = 0; i < MaxLevels; i++)
                    value |= (uint) _levels[i] << (i * 4);
                return value;
            }
        }

        /// <summary>The beam of a level (1 = eighth notes).</summary>
        public BeamFlag this[int level]
        {
            get => level is >= 1 and <= MaxLevels ? _levels[level - 1] : BeamFlag.None;
            set
            {
                if (level is < 1 or > MaxLevels) throw new ArgumentOutOfRangeException(nameof(level));
                _levels[level - 1] = value;
            }
        }

        /// <summary>Whether the first level's beam is any of the flags.</summary>
        public bool HasFlag(params BeamFlag[] flags) => flags.Contains(this[1]);

        /// <summary>The number of beams (levels that have one).</summary>
        public int Count => _levels.Count(l => l != BeamFlag.None);

        public IEnumerable<BeamFlag> Levels => _levels.TakeWhile(l => l != BeamFlag.None);

        public override string ToString() => string.Join(",", Levels);
    }
}
