/*
 * Ties a score, held both by id and as an object, to its group, an unsigned version number and a
 * creation time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("A numbered version of a score among the scores of its group (re-imports of the same file)")]
    public class ScoreVersion : TransientObject
    {
        [MaxLength(128)]
        public string ScoreGroup { get; set; }

        public uint VersionNumber { get; set; }

        [MaxLength(128)]
        public string ScoreId { get; set; }

        public Score Score { get; set; }

        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// For example, group "g", version 3 and score id "s1" give &lt;ScoreVersion g#3 s1 /&gt;.
        /// </summary>
        public override string ToString() => $"<ScoreVersion {ScoreGroup}#{VersionNumber} {ScoreId} />";
    }
}
