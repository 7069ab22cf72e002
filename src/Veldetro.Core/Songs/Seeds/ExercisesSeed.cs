using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Seeds;
using IZ.Core.Utils;
using Veldetro.Core.Songs.Seeds.Stubs;

namespace Veldetro.Core.Songs.Seeds
{
    /// <summary>
    /// The exercises: each folder of <c>&lt;AssetDirectory&gt;/exercises</c> is an exercise (a song) and each MusicXML file
    /// in it one of its scores (e.g. the exercise in one key), stored as "exercise-score". Clients stub them too.
    /// </summary>
    public class ExercisesSeed : DataSeed<Song, SongStub>
    {
        public const string ExercisesDir = "exercises";

        public override bool StubOnClient => true;

        protected override IZQueryable<Song> FetchQuery() => base.FetchQuery().Fetch(s => s.Scores).ThenFetch(s => s.Parts);

        protected override Task<List<SongStub>> GetStubs()
        {
            var dir = Path.Combine(Context.App.Storage.Assets.AssetDirectory, ExercisesDir);
            if (!Directory.Exists(dir))
                return Task.FromResult(new List<SongStub>());
            return Task.FromResult(Directory.GetDirectories(dir)
                .OrderBy(d => d, StringComparer.Ordinal)
                .Select(d =>
                {
                    var songId = StringUtils.Slugify(Path.GetFileName(d));
                    var scores = SheetMusicSeed.GetMusicXmlFiles(d)
                        .Select(f => new ScoreStub(Context, songId + "-" + StringUtils.Slugify(Path.GetFileNameWithoutExtension(f)),
                            f, SongClassification.Exercise))
                        .ToList();
                    return new SongStub(songId, StringUtils.ToProperTitle(Path.GetFileName(d).Replace('-', ' ')), SongClassification.Exercise, scores);
                })
                .ToList());
        }
    }
}
