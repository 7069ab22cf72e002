/*
 * Chunk entity: its beat span, its indices, packed start flags, its segment and the marks that
 * start in it. Most derived members read through Segment. Without a loaded segment, the heading is
 * just the chunk number, Difficulty and Popularity are 0, and the key list is empty. When the
 * chunk has marks, its measure range comes from their lowest and highest measure ids instead of
 * the segment's.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Skills.Patterns;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores.Segmentation
{
    [ApiDocs("The smallest playable stretch of a part (within a measure, split at chords and pedal changes); its playable index is positive")]
    [Table("ScoreChunks")]
    public class ScoreChunk : ModelId, IAmPlayable, IConstrainedBeatSpan
    {
        public long BeatNumber { get; set; }

        public long BeatDuration { get; set; }

        [ApiDocs("Pos=Chunk (1 is the first)")]
        public long PlayableIndex { get; set; }

        /// <summary>
        /// Zero-based position within its segment, whereas PlayableIndex counts from 1 across every
        /// chunk of the part.
        /// </summary>
        [OutputIgnore]
        public uint ChunkIdx { get; set; }

        /// <summary>
        /// Stored form of Flags; the Flags property only casts between this number and ChunkFlags.
        /// </summary>
        public ulong FlagVal { get; set; }

        [NotMapped, OutputIgnore]
        public ChunkFlags Flags
        {
            get => (ChunkFlags) FlagVal;
            set => FlagVal = (ulong) value;
        }

        [MaxLength(255)]
        public string SegmentId { get; set; }

        public ScoreSegment Segment { get; set; }

        [MaxLength(128)]
        public string PatternId { get; set; }

        public SkillPattern Pattern { get; set; }

        [OutputIgnore]
        [ApiParent("Chunk", null, ApiDeleteBehavior.Cascade)]
        public List<Mark> Marks { get; set; } = new();

        //- Derived -------------------

        /// <summary>A chunk belongs to a range its first beat is in.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public bool ConstrainOnset => true;

        [NotMapped, JsonIgnore, OutputIgnore]
        public int ChunkCount => 1;

        [NotMapped, JsonIgnore, OutputIgnore]
        public int NoteCount => Marks.Sum(m => m.NoteCount);

        /// <summary>
        /// Measure ids of the marks are compared, not the chunk's beats, so an empty chunk falls
        /// back to the whole segment's range, or null without a segment.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public MeasureRange MeasureRange => Marks.Any()
            ? new MeasureRange(Marks.Min(m => m.MeasureId), Marks.Max(m => m.MeasureId))
            : Segment?.MeasureRange;

        [NotMapped, JsonIgnore, OutputIgnore]
        public ScorePart PracticeScorePart => Segment?.ScorePart;

        [NotMapped, JsonIgnore, OutputIgnore]
        public string PlayableId => Id;

        /// <summary>
        /// ChunkIdx + 1 numbers chunks from 1 within the segment, so the third chunk of a segment
        /// headed "Verse" reads "Verse 3"; Trim drops the leading space when there is no segment.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public string PlayableHeading => $"{Segment?.DisplayHeading} {ChunkIdx + 1}".Trim();

        [NotMapped, JsonIgnore, OutputIgnore]
        public short Difficulty => Segment?.Difficulty ?? 0;

        [NotMapped, JsonIgnore, OutputIgnore]
        public short Popularity => Segment?.Popularity ?? 0;

        /// <summary>
        /// Only the key in force at the chunk's first beat is listed, unlike a segment, which lists
        /// every key it overlaps.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<KeySignature> PracticeKeySignatures => PracticeScorePart == null
            ? new List<KeySignature>()
            : new List<KeySignature> { PracticeScorePart.GetKeySignature(BeatNumber) };

        public override string ToString() => $"<ScoreChunk#{Id} @{BeatNumber}+{BeatDuration} marks={Marks.Count} />";
    }
}
