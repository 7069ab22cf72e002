/*
 * Stored artist that scores are credited to. The seeding constructor takes a WellKnownArtist's
 * slug as its id, its shown name as Name and its full name as ProperName. It keeps the source
 * artist in an unmapped property. Title returns Name to satisfy IIAmArtist.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.SongCredits
{
    [ApiDocs("A composer, lyricist or arranger that scores are credited to")]
    [Table("Artists")]
    public class Artist : ModelId, IIAmArtist
    {
        public Artist() { }

        public Artist(IZContext context, WellKnownArtist source) : base(context, source.Id)
        {
            Name = source.PreferredName;
            ProperName = source.ProperName;
            SourceArtist = source;
        }

        [MaxLength(255)]
        public string Name { get; set; }

        [MaxLength(255)]
        public string ProperName { get; set; }

        /// <summary>The well known artist this one was seeded from.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public WellKnownArtist SourceArtist { get; set; }

        /// <summary>
        /// Neither stored nor output; it always equals Name.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public string Title => Name;

        public override string ToString() => $"<Artist#{Id} {Name} />";
    }
}
