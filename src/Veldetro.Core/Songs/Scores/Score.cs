/*
 * A stored score, meaning one written version of a song. It holds its texts and slugs, its owner,
 * song, source, file and cover, its credits and page, and its parts. New parts come from
 * CreateChildModelId, which fills in the context, the id from the key, the score id and a link
 * back to this score. CreatePart names a part "P" plus the next count but does not add it to
 * Parts, so the caller adds it before creating another. Genres, the primary artist and the beat
 * duration are worked out from the stored fields on each read and are not stored themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Utils;
using Veldetro.Core.Files;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.SongCredits;
using Veldetro.Core.Sounds;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Songs;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("One written version of a song (sheet music), with one part per instrument")]
    [Table("Scores")]
    public class Score : ModelId, IMightHaveCoverImageFile, ICreatedAt
    {
        [MaxLength(128)]
        public string Title { get; set; }

        [MaxLength(128)]
        public string Subtitle { get; set; }

        [MaxLength(2000)]
        public string About { get; set; }

        [MaxLength(64)]
        public string Slug { get; set; }

        [MaxLength(64)]
        public string ArtistSlug { get; set; }

        public SongClassification Classification { get; set; }

        public License License { get; set; }

        /// <summary>
        /// The genre flags are stored as a plain number column. Genres casts it both ways, so the
        /// two always hold the same bits.
        /// </summary>
        public ulong GenreVal { get; set; }

        [NotMapped, OutputIgnore]
        public MusicGenre Genres
        {
            get => (MusicGenre) GenreVal;
            set => GenreVal = (ulong) value;
        }

        public short? Difficulty { get; set; }

        public short? Popularity { get; set; }

        public SkillLevel? SkillLevel { get; set; }

        public ushort MovementNumber { get; set; }

        public DateTime CreatedAt { get; set; }

        public DateTime? UpdatedAt { get; set; }

        public DateTime? GeneratedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        [MaxLength(255), ForeignKey(nameof(User))]
        public string UserId { get; set; }

        public TuneUser User { get; set; }

        [MaxLength(128)]
        public string SongId { get; set; }

        public Song Song { get; set; }

        [MaxLength(128)]
        public string SourceId { get; set; }

        [OutputIgnore]
        public ScoreSource Source { get; set; }

        [MaxLength(255)]
        public string FileId { get; set; }

        public DataFile File { get; set; }

        [MaxLength(255)]
        public string CoverImageFileId { get; set; }

        public DataFile CoverImageFile { get; set; }

        [NotMapped, JsonIgnore, OutputIgnore]
        public string CoverImagePath => CoverImageFile?.HostedPath;

        [MaxLength(128)]
        public string LatestVersionId { get; set; }

        public Score LatestVersion { get; set; }

        [ApiParent("Score", null, ApiDeleteBehavior.Cascade)]
        public Credits Credits { get; set; }

        [MaxLength(255)]
        public string PageId { get; set; }

        [ApiParent("Score", null, ApiDeleteBehavior.Cascade)]
        public WebPageContent Page { get; set; }

        public List<ScorePart> Parts { get; set; } = new();

        public List<UserSetList> SetLists { get; set; } = new();

        /// <summary>
        /// The first artist credit whose ArtistId equals the credits' primary artist slug. It is
        /// null when there are no credits, no credit matches, or the matching credit has no
        /// ArtistId.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public Artist PrimaryArtist =>
            Credits?.ArtistCredits.FirstOrDefault(c => c.ArtistId != null && c.ArtistId == Credits.PrimaryArtistSlug)?.Artist;

        /// <summary>
        /// The length of the longest part, in beats. A score with no parts gives 0, which is
        /// checked first because Max throws on an empty list.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long BeatDuration => Parts.Any() ? Parts.Max(p => p.BeatDuration) : 0;

        /// <summary>
        /// The parts whose ScoreId equals this score's Id.
        /// </summary>
        [ApiFormat("Score")]
        public Task<ScorePart[]> GetParts() => ResolveArray<ScorePart>(Id, nameof(Parts), nameof(ScorePart.ScoreId));

        [ApiFormat]
        public Task<Credits> GetCredits() => ResolveForeignId<Credits>(nameof(Credits), nameof(SongCredits.Credits.ScoreId)).Optional();

        [ApiFormat]
        public Task<WebPageContent> GetPage() => ResolveLocalId<WebPageContent>(nameof(Page)).Optional();

        [ApiFormat]
        public Task<DataFile> GetCoverImageFile() => ResolveLocalId<DataFile>(nameof(CoverImageFile)).Optional();

        /// <summary>A new part of this score keyed by <paramref name="childKey"/> (the MusicXML part id, e.g. "P1").</summary>
        public new T CreateChildModelId<T, TKey>(TKey childKey) where T : DataObject, new()
        {
            // Only ScorePart gets the wiring below; every other type is created by the base class.
            if (typeof(T) != typeof(ScorePart)) return base.CreateChildModelId<T, TKey>(childKey);
            // ScoreId and Score are set here because the part's uuid and key are built from
            // ScoreId joined to its own Id.
            var part = new ScorePart { Context = Context, Id = childKey.ToString(), ScoreId = Id, Score = this };
            return part as T;
        }

        /// <summary>A new part for an instrument (not yet in <see cref="Parts"/>).</summary>
        public ScorePart CreatePart(InstrumentType instrument)
        {
            // Parts.Count is only read. With two parts present the new id is "P3". Two calls made
            // without adding the first part both give the same id.
            var part = CreateChildModelId<ScorePart, string>("P" + (Parts.Count + 1));
            part.Instrument = instrument;
            return part;
        }

        /// <summary>Sets the slugs from the title and the primary artist.</summary>
        public void UpdateSlug()
        {
            // A score with no title is slugged from its Id instead.
            Slug = StringUtils.Slugify(Title ?? Id);
            // The artist slug already stored is kept when there are no credits or the credits name
            // no primary artist.
            ArtistSlug = Credits?.PrimaryArtistSlug ?? ArtistSlug;
        }

        /// <summary>"artist/title" (with the separator), or the title alone when no artist is known.</summary>
        public string GetFullSlug(string separator) =>
            string.IsNullOrWhiteSpace(ArtistSlug) ? Slug : ArtistSlug + separator + Slug;

        public override string ToString() => $"<Score#{Id} {Title} />";
    }
}
