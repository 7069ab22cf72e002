/*
 * Segment entity and the routine that builds all of a part's segments and chunks from an import.
 * CreateSegments clears the part's segments and cuts the part at the import's segment beats, with
 * beat 0 always included. It then cuts each segment at every chunk start and merges spans where no
 * mark begins. Finally it hands each mark to the chunk whose span holds its beat and links the
 * mark back. Segments take negative playable indices and chunks positive ones counted across the
 * whole part, so their PlayableId values share one form.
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
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores.Segmentation
{
    [ApiDocs("A section of a part (split at its headings and jumps), made of chunks; its playable index is negative")]
    [Table("ScoreSegments")]
    public class ScoreSegment : ModelId, IAmPlayable
    {
        public long BeatNumber { get; set; }

        public long BeatDuration { get; set; }

        public long MeasureStart { get; set; }

        public long MeasureStop { get; set; }

        [ApiDocs("Neg=Segment (-1 is the first)")]
        public long PlayableIndex { get; set; }

        [MaxLength(128)]
        public string Heading { get; set; }

        [MaxLength(64)]
        public string Slug { get; set; }

        public SongSection Section { get; set; }

        public short Difficulty { get; set; }

        public short Popularity { get; set; }

        [MaxLength(16)]
        public string ScorePartId { get; set; }

        [OutputIgnore]
        public ScorePart ScorePart { get; set; }

        [MaxLength(128)]
        public string ScorePartScoreId { get; set; }

        [OutputIgnore]
        public Score ScorePartScore
        {
            // A score set directly wins; otherwise the score is read from the loaded part, so
            // either source is enough.
            get => _scorePartScore ?? ScorePart?.Score;
            set => _scorePartScore = value;
        }

        private Score _scorePartScore;

        [ApiParent("Segment", null, ApiDeleteBehavior.Cascade)]
        public List<ScoreChunk> Chunks { get; set; } = new();

        [ApiFormat("Score")]
        public Task<ScoreChunk[]> GetChunks() => ResolveArray<ScoreChunk>(Id, nameof(Chunks), nameof(ScoreChunk.SegmentId));

        //- Derived -------------------

        [NotMapped, JsonIgnore, OutputIgnore]
        public int ChunkCount => Chunks.Count;

        /// <summary>
        /// Built anew on each read by flattening the chunks' marks in chunk order.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<Mark> Marks => Chunks.SelectMany(c => c.Marks).ToList();

        [NotMapped, JsonIgnore, OutputIgnore]
        public MeasureRange MeasureRange => new(MeasureStart, MeasureStop);

        /// <summary>
        /// Falls back from an explicit heading to the section's name, then to a number from the
        /// playable index: index -2 gives "Section 2".
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public string DisplayHeading => !string.IsNullOrWhiteSpace(Heading) ? Heading
            : Section != SongSection.None ? SongSections.ToHeading(Section)
            : $"Section {-PlayableIndex}";

        [NotMapped, JsonIgnore, OutputIgnore]
        public string PlayableHeading => DisplayHeading;

        /// <summary>
        /// Unlike Id, which CreateSegments builds from the score uuid and the zero-based segment
        /// number, this id uses score id, part id and the negative index.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public string PlayableId => PlayableIdentifier.GetPlayableUuid(ScorePartScoreId, ScorePartId, PlayableIndex);

        [NotMapped, JsonIgnore, OutputIgnore]
        public ScorePart PracticeScorePart => ScorePart;

        /// <summary>
        /// Keeps each key span overlapping [BeatNumber, BeatNumber + BeatDuration). For example,
        /// segment 8+8 and key 12+20 overlap, since 12 &lt; 16 and 32 &gt; 8. Duplicates collapse
        /// by KeySignature equality, and a null part gives an empty list.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<KeySignature> PracticeKeySignatures => ScorePart?.Keys
            .Where(k => k.BeatNumber < BeatNumber + BeatDuration && k.BeatNumber + k.BeatDuration > BeatNumber)
            .Select(k => k.KeySignature).Distinct().ToList() ?? new List<KeySignature>();

        public override string ToString() => $"<ScoreSegment#{PlayableId} {DisplayHeading} @{BeatNumber}+{BeatDuration} chunks={Chunks.Count} />";

        /// <summary>
        /// Splits a part into segments at the headings and jumps the import found, and each segment into chunks at its
        /// measures, chords and the import's chunk beats (pedal, key, clef, time changes); each mark goes to the chunk it
        /// starts in. Chunks where no mark starts join the chunk before them.
        /// </summary>
        public static void CreateSegments(ScorePart part, ScoreImport import)
        {
            // Beats at or past end are filtered out below, so no segment or chunk starts beyond
            // the part.
            var end = part.BeatDuration;
            // Measures come from the primary staff only, while marks are gathered from every staff
            // and sorted by beat.
            var measures = part.PrimaryStaff?.Measures ?? new List<Measure>();
            var marks = part.Staves.SelectMany(s => s.Measures).SelectMany(m => m.Marks).OrderBy(m => m.BeatNumber).ToList();
            // Appending 0 makes the first segment start at the part's start even with no import
            // beats. For example, segment beats {16, 8, 16, 40} with end 32 give starts 0, 8, 16.
            var segmentStarts = import.SegmentBeats.Append(0).Where(b => b >= 0 && b < end).Distinct().OrderBy(b => b).ToList();
            // Every segment start is also a chunk start, so no chunk spans two segments; measure
            // starts, chord beats and the import's chunk beats add further cuts.
            var chunkStarts = import.ChunkBeats
                .Concat(import.Chords.Select(c => c.Beat))
                .Concat(measures.Select(m => m.BeatNumber))
                .Concat(segmentStarts)
                .Where(b => b >= 0 && b < end).Distinct().OrderBy(b => b).ToList();

            // The part's segment list is rebuilt from scratch, so calling this twice does not
            // duplicate segments.
            part.Segments.Clear();
            // Declared outside the segment loop, so chunk playable indices keep counting from 1
            // across all segments.
            var chunkIndex = 0L;
            for (var i = 0; i < segmentStarts.Count; i++)
            {
                var start = segmentStarts[i];
                // The last segment runs to the part's end, so the segments cover [0, end) with no
                // gaps.
                var stop = i + 1 < segmentStarts.Count ? segmentStarts[i + 1] : end;
                var segment = new ScoreSegment
                {
                    Context = part.Context,
                    Id = CreateChildId(part.GetScoreUuid(), i.ToString()),
                    BeatNumber = start,
                    BeatDuration = stop - start,
                    PlayableIndex = -(i + 1),
                    ScorePart = part,
                    ScorePartId = part.Id,
                    ScorePartScore = part.Score,
                    ScorePartScoreId = part.ScoreId,
                };
                // A measure belongs if it overlaps [start, stop), so a measure crossing a segment
                // boundary counts in both; with none, the range is 0..0.
                var inSegment = measures.Where(m => m.BeatNumber < stop && m.GetBeatEndNumber() > start).ToList();
                segment.MeasureStart = inSegment.Any() ? inSegment.Min(m => m.Id) : 0;
                segment.MeasureStop = inSegment.Any() ? inSegment.Max(m => m.Id) : 0;
                // The last section marker inside the segment is used, but the first heading is.
                var section = import.Sections.LastOrDefault(s => s.Beat >= start && s.Beat < stop);
                segment.Section = section.Section;
                segment.Heading = import.Headings.FirstOrDefault(h => h.Beat >= start && h.Beat < stop).Heading;
                // Slugifies DisplayHeading, so a segment without a heading still gets a slug from
                // its section or number.
                segment.Slug = StringUtils.Slugify(segment.DisplayHeading);

                // The first of these is always start itself, since every segment start was added
                // to chunkStarts.
                var starts = chunkStarts.Where(b => b >= start && b < stop).ToList();
                ScoreChunk last = null;
                for (var j = 0; j < starts.Count; j++)
                {
                    var chunkStart = starts[j];
                    var chunkStop = j + 1 < starts.Count ? starts[j + 1] : stop;
                    var chunkMarks = marks.Where(m => m.BeatNumber >= chunkStart && m.BeatNumber < chunkStop).ToList();
                    // A span where no mark starts is merged into the previous chunk by stretching
                    // it: a chunk at 4+2 followed by an empty span 6..8 becomes 4+4. An empty span
                    // at the segment's start has no previous chunk and still becomes a chunk.
                    if (!chunkMarks.Any() && last != null)
                    {
                        last.BeatDuration = chunkStop - last.BeatNumber;
                        continue;
                    }
                    // ++chunkIndex makes the part's first chunk index 1, and the id is built from
                    // that same index.
                    var chunk = new ScoreChunk
                    {
                        Context = part.Context,
                        Id = PlayableIdentifier.GetPlayableUuid(part.ScoreId, part.Id, ++chunkIndex),
                        PlayableIndex = chunkIndex,
                        ChunkIdx = (uint) segment.Chunks.Count,
                        BeatNumber = chunkStart,
                        BeatDuration = chunkStop - chunkStart,
                        Segment = segment,
                        SegmentId = segment.Id,
                        Flags = ChunkFlags.None,
                    };
                    if (measures.Any(m => m.BeatNumber == chunkStart)) chunk.Flags |= ChunkFlags.Measure;
                    if (chunkStart == start) chunk.Flags |= ChunkFlags.Segment;
                    if (import.Chords.Any(c => c.Beat == chunkStart)) chunk.Flags |= ChunkFlags.Harmony;
                    // Each import reason at this beat adds the flag it names, matched ignoring
                    // case; a null or unrecognised reason adds Pedal.
                    foreach (var (_, reason) in import.ChunkReasons.Where(r => r.Beat == chunkStart))
                        chunk.Flags |= reason != null && Enum.TryParse<ChunkFlags>(reason, true, out var flag) ? flag : ChunkFlags.Pedal;
                    segment.Chunks.Add(chunk);
                    last = chunk;
                }

                // Marks are handed out only after merging, so each chunk's final duration decides
                // membership. Chunks within a segment are adjacent and do not overlap, so each
                // mark inside the part's beat range goes to exactly one chunk.
                foreach (var chunk in segment.Chunks)
                {
                    foreach (var mark in marks.Where(m => m.BeatNumber >= chunk.BeatNumber && m.BeatNumber < chunk.BeatNumber + chunk.BeatDuration))
                    {
                        mark.Chunk = chunk;
                        mark.ChunkId = chunk.Id;
                        chunk.Marks.Add(mark);
                    }
                }
                part.Segments.Add(segment);
            }
        }
    }
}
