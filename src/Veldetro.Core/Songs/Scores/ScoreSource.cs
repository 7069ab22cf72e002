/*
 * Record of an import origin, kept in the ScoreSources table, with a name and a URL whose lengths
 * are capped.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("Where scores were imported from (a library or site)")]
    [Table("ScoreSources")]
    public class ScoreSource : ModelId
    {
        [MaxLength(128)]
        public string Name { get; set; }

        [MaxLength(1024)]
        public string Url { get; set; }
    }
}
