/*
 * Maps one credit row: a role Type tied to a parent Credits, naming either a linked Artist or only
 * a free-text Name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.SongCredits {
    [Table("CreditTos")]
    public class CreditTo : ModelId {
        public CreditType Type { get; set; }
        [MaxLength(255)]
        public string Name { get; set; }
        public Artist Artist { get; set; }
        [MaxLength(128)]
        public string ArtistId { get; set; }

        [NotMapped]
        [OutputIgnore]
        public string DisplayName => Artist?.Name ?? Name;

        public Credits Credits { get; set; }

        [MaxLength(128)]
        public string CreditsId { get; set; }

        public override string ToString() {
            return $"<{Type}={Name} />";
        }
    }
}
