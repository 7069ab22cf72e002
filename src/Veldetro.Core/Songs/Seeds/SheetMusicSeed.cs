/*
 * Builds the score library from the MusicXML files in the scores folder under the asset directory.
 * GetStubs lists the matching files in ordinal name order and makes one ScoreStub per file,
 * classified as a Song. Each stub's id is the file name without its extension, slugged. When
 * stored scores are queried, their parts are fetched with them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Seeds;
using IZ.Core.Utils;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Seeds.Stubs;

namespace Veldetro.Core.Songs.Seeds
{
    /// <summary>
    /// The sheet music library: each MusicXML file in <c>&lt;AssetDirectory&gt;/scores</c> is a score, stored under its file
    /// name (slugged).
    /// </summary>
    public class SheetMusicSeed : DataSeed<Score, ScoreStub>
    {
        public const string ScoresDir = "scores";

        /// <summary>
        /// Checked against the extension after it is lower-cased, so ".MusicXML" also matches;
        /// entries here must stay lower case.
        /// </summary>
        public static readonly string[] Extensions = { ".musicxml", ".xml" };

        protected override IZQueryable<Score> FetchQuery() => base.FetchQuery().Fetch(s => s.Parts);

        protected override Task<List<ScoreStub>> GetStubs()
        {
            var dir = Path.Combine(Context.App.Storage.Assets.AssetDirectory, ScoresDir);
            // No I/O is awaited: the list is built at once and wrapped in a completed task. A
            // missing folder gives an empty list.
            return Task.FromResult(GetMusicXmlFiles(dir)
                .Select(f => new ScoreStub(Context, StringUtils.Slugify(Path.GetFileNameWithoutExtension(f)), f, SongClassification.Song))
                .ToList());
        }

        /// <summary>The MusicXML files of a folder, by name.</summary>
        public static List<string> GetMusicXmlFiles(string dir) => !Directory.Exists(dir)
            ? new List<string>()
            : Directory.GetFiles(dir)
                .Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f, StringComparer.Ordinal)
                .ToList();
    }
}
