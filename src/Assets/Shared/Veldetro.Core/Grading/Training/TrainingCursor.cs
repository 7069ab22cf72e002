/*
 * Describes one scroll movement toward a beat: start and end positions, the displacement between
 * them and a speed derived from it, all fixed at construction.
 */
using System;
using System.Linq;
using UnityEngine;
using IZ.Core.Utils;

namespace Pages.Play
{
    public class ScrubTo : IZ.Core.Data.TransientObject
    {
        public long BeatNumber { get; }
        public Vector2 FromPosition { get; }
        public Vector2 ToPosition { get; }
        public Vector2 TotalDist { get; }
        
        // the speed to scroll
        public float Speed { get; }
        
        public ScrubTo(
            long beatNumber,
            Vector2 fromPos,
            Vector2 toPos
        ) : base(null)
        {
            BeatNumber = beatNumber;
            FromPosition = fromPos;
            ToPosition = toPos;
            // Reads FromPosition, so it must stay after that assignment; the result is a vector,
            // not a length.
            TotalDist = toPos - FromPosition;
            // Four times the distance, floored at 100: a distance of 10 gives 100, and a distance
            // of 50 gives 200.
            Speed = Math.Max(100, TotalDist.magnitude * 4);
        }
        
        public override string ToString() =>
            $"<Scrub @{Speed} To={BeatNumber} ({ToPosition.x}) Mag={TotalDist.magnitude} />";
    }
}
