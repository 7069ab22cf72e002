/*
 * Seeds a Song together with its scores. UpdateDataModel sets the title and classification, and
 * the creation time only on insert. It then upserts each ScoreStub in list order and links each
 * resulting score back to the song. The song's Scores list is then exactly the scores that were
 * upserted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Data.Seeds;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Songs.Seeds.Stubs
{
    /// <summary>A song of the library and its scores (one stub each).</summary>
    public class SongStub : DataStubId<Song>
    {
        public SongStub(string id, string title, SongClassification classification, List<ScoreStub> scores) : base(id)
        {
            Title = title;
            Classification = classification;
            Scores = scores;
        }

        public string Title { get; }

        public SongClassification Classification { get; }

        public List<ScoreStub> Scores { get; }

        protected override async Task UpdateDataModel(IZContext context, Song data, bool isInsert)
        {
            data.Title = Title;
            data.Classification = Classification;
            if (isInsert) data.CreatedAt = ZEnv.Now;
            var scores = new List<Score>();
            foreach (var stub in Scores)
            {
                // The already loaded score with the stub's id, or null, is passed to Upsert, and
                // the stored result is read from DbData.
                var score = (await stub.Upsert(context, data.Scores.FirstOrDefault(s => s.Id == stub.ItemId))).DbData;
                score.SongId = data.Id;
                score.Song = data;
                scores.Add(score);
            }
            // Scores that were on the song but have no stub here are not in the new list.
            data.Scores = scores;
        }

        public override string ToString() => $"<SongStub {ItemId} {Title} scores={Scores.Count} />";
    }
}
