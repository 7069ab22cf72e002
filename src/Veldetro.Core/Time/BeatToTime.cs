using System;
using System.Linq;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;

namespace Veldetro.Core.Time
{
    /// <summary>Converts beats of a part (its beat units) to seconds and back, over the part's tempo changes.</summary>
    public static class BeatToTime
    {
        /// <summary>The tempo in effect at a beat.</summary>
        public static ScoreTempo GetTempoAtBeatNumber(ScorePart part, long beatNumber) => part.GetTempo(beatNumber);

        /// <summary>Seconds from the start of the part to a beat (beats before the start count at the first tempo).</summary>
        public static decimal GetTimeOfBeatNumber(ScorePart part, long beatNumber)
        {
            var tempos = part.Tempos.Any() ? part.Tempos : new() { part.GetTempo(0) };
            var time = 0m;
            var start = 0L;
            for (var i = 0; i < tempos.Count; i++)
            {
                var nextStart = i + 1 < tempos.Count ? tempos[i + 1].BeatNumber : long.MaxValue;
                if (beatNumber < nextStart)
                    return time + tempos[i].GetTimeOfBeats(beatNumber - start);
                time += tempos[i].GetTimeOfBeats(nextStart - start);
                start = nextStart;
            }
            return time;
        }

        /// <summary>The beat sounding at a time from the start of the part.</summary>
        public static long GetBeatNumberAtTime(ScorePart part, decimal seconds)
        {
            var tempos = part.Tempos.Any() ? part.Tempos : new() { part.GetTempo(0) };
            var time = 0m;
            for (var i = 0; i < tempos.Count; i++)
            {
                var tempo = tempos[i];
                var start = i == 0 ? 0 : tempo.BeatNumber;
                var nextStart = i + 1 < tempos.Count ? tempos[i + 1].BeatNumber : (long?) null;
                var end = nextStart == null ? decimal.MaxValue : time + tempo.GetTimeOfBeats(nextStart.Value - start);
                if (seconds < end)
                    return start + (long) Math.Floor(tempo.GetBeatsOfTime(seconds - time));
                time = end;
            }
            return tempos.Last().BeatNumber;
        }
    }
}
