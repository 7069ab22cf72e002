/*
 * Stored record for a piece of music, holding its text, classification, license, genres, times,
 * owner, cover image file and scores. Genres are kept in the database as the raw bit mask
 * GenreVal, and an unmapped flags property reads and writes it. Deleting a song cascades to its
 * scores. GetScores and GetCoverImageFile load the related records through the base model's
 * resolvers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Files;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Sounds;
using Veldetro.Core.Users;

namespace Veldetro.Core.Songs
{
    [ApiDocs("A piece of music, with its scores (the written versions of it)")]
    [Table("Songs")]
    public class Song : ModelId, IMightHaveCoverImageFile, ICreatedAt
    {
        [MaxLength(128)]
        public string Title { get; set; }

        [MaxLength(2000)]
        public string About { get; set; }

        public SongClassification Classification { get; set; }

        public License License { get; set; }

        /// <summary>
        /// The stored MusicGenre bit mask: Classical together with Folk is 2 | 4 = 6.
        /// </summary>
        public ulong GenreVal { get; set; }

        /// <summary>
        /// An unmapped view of GenreVal. Both accessors only cast, so no second copy of the value
        /// can drift out of step.
        /// </summary>
        [NotMapped, OutputIgnore]
        public MusicGenre Genres
        {
            get => (MusicGenre) GenreVal;
            set => GenreVal = (ulong) value;
        }

        public DateTime CreatedAt { get; set; }

        public DateTime? DeletedAt { get; set; }

        [MaxLength(255), ForeignKey(nameof(User))]
        public string UserId { get; set; }

        public TuneUser User { get; set; }

        [MaxLength(255)]
        public string CoverImageFileId { get; set; }

        public DataFile CoverImageFile { get; set; }

        /// <summary>
        /// Null when no cover file is loaded.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public string CoverImagePath => CoverImageFile?.HostedPath;

        [ApiParent("Song", null, ApiDeleteBehavior.Cascade)]
        public List<Score> Scores { get; set; } = new();

        /// <summary>
        /// Finds scores whose SongId equals this Id, rather than reading the Scores list.
        /// </summary>
        [ApiFormat]
        public Task<Score[]> GetScores() => ResolveArray<Score>(Id, nameof(Scores), nameof(Score.SongId));

        [ApiFormat]
        public Task<DataFile> GetCoverImageFile() => ResolveLocalId<DataFile>(nameof(CoverImageFile)).Optional();

        public override string ToString() => $"<Song#{Id} {Title} />";
    }
}
