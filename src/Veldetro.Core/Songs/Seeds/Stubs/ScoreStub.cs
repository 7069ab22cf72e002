/*
 * Turns one MusicXML file into a Score seed item. The file is read and parsed only when Import is
 * first used, with the file name as the default title. During an upsert, UpdateDataModel copies
 * that parsed score onto the stored record. Score, and the card fields that read through it, come
 * from the parsed file until DbData exists, and from DbData after that.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Data.Seeds;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Xml.MusicXml;
using ZCore.Data;

namespace Veldetro.Core.Songs.Seeds.Stubs
{
    /// <summary>A score of the library, read from a MusicXML file and stored under a fixed id.</summary>
    public class ScoreStub : DataStubId<Score>, ICardItem
    {
        private readonly IZContext _context;
        /// <summary>
        /// Cached parse result. It is null until Import is first read, and that first read loads
        /// the whole file into memory.
        /// </summary>
        private ScoreImport _import;

        public ScoreStub(IZContext context, string id, string musicXmlPath, SongClassification classification) : base(id)
        {
            _context = context;
            MusicXmlPath = musicXmlPath;
            Classification = classification;
        }

        public string MusicXmlPath { get; }

        public SongClassification Classification { get; }

        /// <summary>What reading the file gave (read on first use).</summary>
        public ScoreImport Import => _import ??= MusicXmlSongs.ScoreFromMusicXml(_context, File.ReadAllBytes(MusicXmlPath),
            new SheetMusicReadingOptions { DefaultTitle = Path.GetFileNameWithoutExtension(MusicXmlPath) });

        /// <summary>The stored score once upserted, else the one read from the file.</summary>
        public Score Score => DbData ?? Import.Score;

        public string Title => Score.Title;

        public string About => Score.About;

        public List<ScorePart> Parts => Score.Parts;

        /// <summary>
        /// Gives null when there is no cover path. Otherwise it trims trailing slashes from the
        /// host and joins host and path with one slash: "cdn/" and "covers/a.png" give
        /// "cdn/covers/a.png". A null host gives "/covers/a.png".
        /// </summary>
        public string GetCoverImageUrlForHost(string host)
            => Score.CoverImagePath == null ? null : host?.TrimEnd('/') + "/" + Score.CoverImagePath;

        protected override Task UpdateDataModel(IZContext context, Score data, bool isInsert)
        {
            var read = Import.Score;
            data.Context = context;
            data.Title = read.Title;
            data.Subtitle = read.Subtitle;
            data.MovementNumber = read.MovementNumber;
            data.Classification = Classification;
            // The file's creation time is used only on insert, so later upserts keep the stored
            // value. UpdatedAt moves to now on every upsert.
            data.CreatedAt = isInsert ? read.CreatedAt : data.CreatedAt;
            data.UpdatedAt = ZEnv.Now;
            // The parsed parts are copied into a new list, and each part is then moved onto the
            // stored score.
            data.Parts = read.Parts.ToList();
            foreach (var part in data.Parts)
                part.MoveToScore(data);
            // When the file has credits, they take the score's id and are assigned to it. Without
            // credits, the slug is updated directly.
            if (read.Credits is { } credits)
            {
                credits.Id = data.Id;
                credits.AssignToScore(data);
            }
            else
                data.UpdateSlug();
            return Task.CompletedTask;
        }

        public override string ToString() => $"<ScoreStub {ItemId} {MusicXmlPath} />";
    }
}
