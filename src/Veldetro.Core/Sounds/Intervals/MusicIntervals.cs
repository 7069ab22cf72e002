using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Skills.Chords;

namespace Veldetro.Core.Sounds.Intervals
{
    /// <summary>The intervals of a chord above its root: each as letter steps and semitones (a major third is 2 steps, 4 semitones).</summary>
    public class MusicIntervals
    {
        public MusicIntervals(ChordQuality quality, IEnumerable<(int steps, int semitones)> intervals)
        {
            Quality = quality;
            Intervals = intervals.ToList();
        }

        public ChordQuality Quality { get; }

        public List<(int steps, int semitones)> Intervals { get; }

        /// <summary>Semitones above the root of each note, the root (0) first.</summary>
        public List<int> Semitones => Intervals.Select(i => i.semitones).Prepend(0).ToList();

        /// <summary>
        /// The intervals of a chord named by a MusicXML harmony kind or a chord symbol; <paramref name="fallback"/> when the
        /// name is unknown (an exception when there is none).
        /// </summary>
        public static MusicIntervals FromName(string name, MusicIntervals fallback)
        {
            var quality = ChordQualities.Parse(name);
            if (quality != null) return ChordQualities.ToMusicIntervals(quality.Value).First();
            return fallback ?? throw new ArgumentException($"Unknown chord kind '{name}'");
        }

        public override string ToString() => $"{Quality}({string.Join(",", Semitones)})";
    }
}
