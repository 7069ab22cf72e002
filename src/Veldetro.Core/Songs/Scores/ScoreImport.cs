/*
 * Gathers what reading one score found, so that later steps can build from it. Warnings and
 * details are written to the log and also kept as ZError entries. Unsupported features are counted
 * by name. Chunk and segment beats are kept once each, in the order they were met, while reasons,
 * chords, sections and headings keep every call. ScorePart.FinalizeImport turns the chords into
 * spans and the beats into segments and chunks, then clears those lists. This lets one import be
 * used for each part of a score in turn, while its messages and counters build up over all parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Skills.Chords;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Xml.MusicXml;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("What importing a score read: its warnings, what it skipped, and where it found sections, chunks and chords")]
    public class ScoreImport : TransientObject
    {
        public ScoreImport() { }

        /// <summary>
        /// The reading options may be left null.
        /// </summary>
        public ScoreImport(IZContext context, Score score, SheetMusicReadingOptions readingOptions = null) : base(context)
        {
            Score = score;
            ReadingOptions = readingOptions;
        }

        /// <summary>
        /// Score and ReadingOptions are set only by the constructor; the parameterless constructor
        /// leaves both null.
        /// </summary>
        [OutputIgnore]
        public Score Score { get; }

        [OutputIgnore]
        public SheetMusicReadingOptions ReadingOptions { get; }

        public ScoreVersion CurrentVersion { get; set; }

        public ScoreVersion LastVersion { get; set; }

        public List<ZError> Errors { get; set; } = new();

        public List<ZError> Warnings { get; set; } = new();

        public List<ZError> Details { get; set; } = new();

        public int FingeringCount { get; set; }

        /// <summary>
        /// AddSection raises this count for every section. Clearing the section list for the next
        /// part does not reset it.
        /// </summary>
        public int SectionCount { get; set; }

        /// <summary>
        /// FinalizeImport adds each part's segment total here, so it counts the segments of every
        /// part read so far.
        /// </summary>
        public int SegmentCount { get; set; }

        /// <summary>How often each unsupported feature was met.</summary>
        [OutputIgnore]
        public Dictionary<string, int> UnsupportedCount { get; } = new();

        /// <summary>Beats where a new chunk starts (pedal, octave, key, clef and time changes).</summary>
        [OutputIgnore]
        public List<long> ChunkBeats { get; } = new();

        /// <summary>Beats where a new segment starts (jumps).</summary>
        [OutputIgnore]
        public List<long> SegmentBeats { get; } = new();

        /// <summary>Why chunks start where they do (<see cref="Segmentation.ChunkFlags"/> names).</summary>
        internal List<(long Beat, string Reason)> ChunkReasons { get; } = new();

        internal List<(long Beat, KeyedHarmony Harmony)> Chords { get; } = new();

        internal List<(long Beat, SongSection Section, short? Transpose)> Sections { get; } = new();

        internal List<(long Beat, string Heading)> Headings { get; } = new();

        /// <summary>
        /// With an exception, its message is added after the given one: message "bad clef" with
        /// exception message "x" gives "bad clef: x".
        /// </summary>
        private ZError CreateError(string category, string message, Exception e = null)
        {
            var error = e == null ? new ZError { Context = Context } : new ZError(Context, e);
            error.Name = category;
            error.Message = e == null ? message : $"{message}: {e.Message}";
            return error;
        }

        public void AddWarning(string category, string message, Exception e = null)
        {
            // Logged at information level as well as kept, so the warning shows in the log and in
            // the result.
            ZContexts.Information(Log, "[IMPORT] warning {category}: {message}", category, message);
            Warnings.Add(CreateError(category, message, e));
        }

        public void AddDetails(string category, string message)
        {
            // Details are logged only at debug level but are always kept in Details.
            ZContexts.Debug(Log, "[IMPORT] {category}: {message}", category, message);
            Details.Add(CreateError(category, message));
        }

        public void AddUnsupported(string feature)
        {
            // The first report of a feature stores 1, and each later report adds 1 to it.
            UnsupportedCount[feature] = UnsupportedCount.TryGetValue(feature, out var n) ? n + 1 : 1;
        }

        public void AddChunk(long beat, string reason = null)
        {
            // A beat already present is not added again, but its reason still is, so ChunkReasons
            // can hold more entries than ChunkBeats.
            if (!ChunkBeats.Contains(beat)) ChunkBeats.Add(beat);
            ChunkReasons.Add((beat, reason));
        }

        public void AddSegment(long beat, string reason)
        {
            // The detail text reads reason then beat: reason "jump" at beat 96 gives "jump at 96".
            if (!SegmentBeats.Contains(beat)) SegmentBeats.Add(beat);
            AddDetails("Segment", $"{reason} at {beat}");
        }

        public void AddChord(long beat, KeyedHarmony harmony) => Chords.Add((beat, harmony));

        public void AddSection(long beat, SongSection section, short? transpose)
        {
            // Every call is kept, even two sections on the same beat.
            Sections.Add((beat, section, transpose));
            SectionCount++;
        }

        public void AddHeading(long beat, string heading)
        {
            // A heading also starts a segment at its beat, the same as AddSegment but without
            // writing a detail.
            Headings.Add((beat, heading));
            if (!SegmentBeats.Contains(beat)) SegmentBeats.Add(beat);
        }

        /// <summary>
        /// Lists the names of the unsupported features, not their counts.
        /// </summary>
        public override string ToString() =>
            $"<ScoreImport {Score} warnings={Warnings.Count} unsupported={string.Join(",", UnsupportedCount.Keys)} />";
    }
}
