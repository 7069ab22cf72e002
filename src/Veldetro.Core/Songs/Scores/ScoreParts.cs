using IZ.Core.Data;

namespace Veldetro.Core.Songs.Scores
{
    public static class ScoreParts
    {
        /// <summary>
        /// What playing and grading a part needs: its score, staves with their measures, marks and notes, spans,
        /// tempos and keys, segments with their chunks, and its training plan.
        /// </summary>
        public static IZQueryable<ScorePart> FetchScorePartDefault(this IZQueryable<ScorePart> q)
            => q.Fetch(p => p.Score)
                .Fetch(p => p.Staves).ThenFetch(s => s.Measures).ThenFetch(m => m.Marks).ThenFetch(m => m.Notes)
                .Fetch(p => p.Spans)
                .Fetch(p => p.Tempos)
                .Fetch(p => p.Keys)
                .Fetch(p => p.Segments).ThenFetch(s => s.Chunks)
                .Fetch(p => p.TrainingPlan);
    }
}
