/*
 * The music of one instrument in a score. It stores the part's staves, spans, tempo and key
 * changes, other changes and practice segments, and it is also the playable that covers the whole
 * part (index 0). Part ids are unique only within a score, so the part's uuid and key join the
 * score id to the part id, and its children are resolved by both. Tempos and keys are kept sorted
 * by beat. Their setters find or insert the change at a beat and then work out each change's
 * length up to the part's end, which comes from the measures, so these lengths are only complete
 * once the measures exist. FinalizeImport recomputes them after reading, adds the chord spans, tie
 * chains and segments, and clears what the import gathered for this part. MoveToScore re-parents
 * every piece and rewrites the ids that spans, segments and chunks use.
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
using Veldetro.Core.Files;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Grading.Training.Trainers;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Playables;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Time;
using Veldetro.Core.WebPages;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("The music one instrument plays in a score: its staves, and the tempos, keys and spans (words, pedals, ties...) over them")]
    [Table("ScoreParts")]
    public class ScorePart : ModelId, IAmPlayable, IScoreComponent, IMightHaveCoverImageFile
    {
        [MaxLength(255)]
        public string Name { get; set; }

        public InstrumentType Instrument { get; set; }

        public short Popularity { get; set; }

        public short Difficulty { get; set; }

        [MaxLength(128), ForeignKey(nameof(Score))]
        public string ScoreId { get; set; }

        public Score Score { get; set; }

        private string _parentUuid;

        [MaxLength(128)]
        public string ParentUuid
        {
            // With no parent uuid stored, the score id is the parent.
            get => _parentUuid ?? ScoreId;
            set => _parentUuid = value;
        }

        /// <summary>
        /// The key is the score uuid, so it is unique across all scores, not just within one.
        /// </summary>
        [NotMapped, JsonIgnore]
        public override string KeyId => GetScoreUuid();

        /// <summary>The uuid of the part among all scores: the score id and the part id.</summary>
        public string GetScoreUuid() => CreateChildId(ScoreId, Id);

        [ApiDocs("DB packed setting with the intro levels used by this part")]
        public int? IntroLevelsVal { get; set; }

        /// <summary>
        /// A part with no packed value uses the default intro levels.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public SkillLevel[] IntroLevels => IntroLevelsVal == null
            ? SkillLevels.DefaultIntros
            : SkillLevels.UnpackIntroductionLevels(IntroLevelsVal.Value);

        [MaxLength(64)]
        public string MelodyVoicesStr { get; set; }

        [NotMapped]
        public List<ushort> MelodyVoices
        {
            // The stored string is a comma list: "1,5" reads as voices 1 and 5. Each read builds a
            // new list, so changing the returned list does not change the stored string; assign a
            // whole list instead.
            get => string.IsNullOrWhiteSpace(MelodyVoicesStr)
                ? new List<ushort>()
                : MelodyVoicesStr.Split(',').Select(ushort.Parse).ToList();
            // Null or an empty list is stored as null, which reads back as an empty list.
            set => MelodyVoicesStr = value == null || !value.Any() ? null : string.Join(",", value);
        }

        [MaxLength(255)]
        public string CoverImageFileId { get; set; }

        public DataFile CoverImageFile { get; set; }

        [MaxLength(255)]
        public string PageId { get; set; }

        [ApiParent("ScorePart", null, ApiDeleteBehavior.Cascade)]
        public WebPageContent Page { get; set; }

        [MaxLength(128)]
        public string TrainingPlanId { get; set; }

        public ScorePartTrainingPlan TrainingPlan { get; set; }

        public List<UserScoreHistory> History { get; set; } = new();

        [ApiParent("ScorePart", null, ApiDeleteBehavior.Cascade)]
        public List<Staff> Staves { get; set; } = new();

        [ApiParent("ScorePart", null, ApiDeleteBehavior.Cascade)]
        public List<ScorePartSpan> Spans { get; set; } = new();

        [ApiParent("ScorePart", null, ApiDeleteBehavior.Cascade)]
        public List<ScoreTempo> Tempos { get; set; } = new();

        [ApiParent("ScorePart", null, ApiDeleteBehavior.Cascade)]
        public List<ScoreKey> Keys { get; set; } = new();

        public List<ScorePartChange> Changes { get; set; } = new();

        [ApiParent("ScorePart", null, ApiDeleteBehavior.Cascade)]
        public List<ScoreSegment> Segments { get; set; } = new();

        //- Derived -------------------

        [NotMapped, JsonIgnore, OutputIgnore]
        public long BeatNumber => 0;

        /// <summary>
        /// The latest measure end over all staves; 0 when there are no measures. Tempo and key
        /// lengths run up to this beat.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long BeatDuration => Staves.SelectMany(s => s.Measures).Select(m => m.GetBeatEndNumber()).DefaultIfEmpty(0).Max();

        /// <summary>
        /// Every voice used by a mark on any staff, each listed once and in ascending order.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<ushort> AllVoices => Staves.SelectMany(s => s.Measures).SelectMany(m => m.Marks)
            .Select(m => m.Voice).Distinct().OrderBy(v => v).ToList();

        /// <summary>Voices 5 to 8 are the left hand (bass) voices, 1 to 4 the right hand's.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<ushort> BassVoices => AllVoices.Where(v => v >= 5).ToList();

        /// <summary>
        /// Staff 0 when there is one, else the first staff in the list; null when the part has no
        /// staves.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public Staff PrimaryStaff => Staves.FirstOrDefault(s => s.Id == 0) ?? Staves.FirstOrDefault();

        /// <summary>
        /// Only a staff with Id 1 counts; there is no fallback.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public Staff SecondaryStaff => Staves.FirstOrDefault(s => s.Id == 1);

        /// <summary>
        /// The measure indexes of the primary staff: 32 measures give 0 to 31. With no measures
        /// both ends are 0.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public MeasureRange MeasureRange => new(0, Math.Max(0, (PrimaryStaff?.Measures.Count ?? 0) - 1));

        /// <summary>
        /// The total of every segment's chunk count.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public int ChunkCount => Segments.Sum(s => s.ChunkCount);

        /// <summary>The key at the start of the part.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public KeySignature KeySignature => GetKeySignature(0);

        //- IAmPlayable -------------------

        [NotMapped, JsonIgnore, OutputIgnore]
        public string PlayableId => PlayableIdentifier.GetPlayableUuid(ScoreId, Id, PlayableIndex);

        /// <summary>
        /// Index 0 marks the playable as the whole part.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long PlayableIndex => 0;

        /// <summary>
        /// Falls back to the score's title, then to the part id.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public string PlayableHeading => Name ?? Score?.Title ?? Id;

        [NotMapped, JsonIgnore, OutputIgnore]
        public ScorePart PracticeScorePart => this;

        /// <summary>
        /// Each key signature used in the part, listed once by the KeySignature's own equality.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<KeySignature> PracticeKeySignatures => Keys.Select(k => k.KeySignature).Distinct().ToList();

        //- Resolvers -------------------

        // a part's id is only unique within its score: its children are found by both

        [ApiFormat("Score")]
        public Task<Staff[]> GetStaves() => ResolveArray<Staff>(Id, nameof(Staves), nameof(Staff.ScorePartId),
            q => q.Filter(s => s.ScorePartScoreId == ScoreId).SortAsc(s => s.Id));

        /// <summary>
        /// Spans are sorted by their numeric Id, which is the order AddSpanType created them in.
        /// </summary>
        [ApiFormat("Score")]
        public Task<ScorePartSpan[]> GetSpans() => ResolveArray<ScorePartSpan>(Id, nameof(Spans), nameof(ScorePartSpan.ScorePartId),
            q => q.Filter(s => s.ScorePartScoreId == ScoreId).SortAsc(s => s.Id));

        /// <summary>
        /// Tempos are sorted by beat, the order that GetTempo's lookup depends on.
        /// </summary>
        [ApiFormat("Score")]
        public Task<ScoreTempo[]> GetTempos() => ResolveArray<ScoreTempo>(Id, nameof(Tempos), nameof(ScoreTempo.ScorePartId),
            q => q.Filter(s => s.ScorePartScoreId == ScoreId).SortAsc(s => s.BeatNumber));

        /// <summary>
        /// Keys are sorted by beat, the order that GetKeySignature's lookup depends on.
        /// </summary>
        [ApiFormat("Score")]
        public Task<ScoreKey[]> GetKeys() => ResolveArray<ScoreKey>(Id, nameof(Keys), nameof(ScoreKey.ScorePartId),
            q => q.Filter(s => s.ScorePartScoreId == ScoreId).SortAsc(s => s.BeatNumber));

        /// <summary>
        /// Sorted by PlayableIndex, highest first: segment indexes -1, -2, -3 come back in that
        /// order.
        /// </summary>
        [ApiFormat("Score")]
        public Task<ScoreSegment[]> GetSegments() => ResolveArray<ScoreSegment>(Id, nameof(Segments), nameof(ScoreSegment.ScorePartId),
            q => q.Filter(s => s.ScorePartScoreId == ScoreId).SortDesc(s => s.PlayableIndex));

        [ApiFormat]
        public Task<ScorePartTrainingPlan> GetTrainingPlan() => ResolveLocalId<ScorePartTrainingPlan>(nameof(TrainingPlan)).Optional();

        [ApiFormat]
        public Task<WebPageContent> GetPage() => ResolveLocalId<WebPageContent>(nameof(Page)).Optional();

        [ApiFormat]
        public Task<DataFile> GetCoverImageFile() => ResolveLocalId<DataFile>(nameof(CoverImageFile)).Optional();

        //- Children -------------------

        /// <summary>A new staff, span or change of this part, keyed by <paramref name="childKey"/>.</summary>
        public new T CreateChildModelId<T, TKey>(TKey childKey) where T : DataObject, new()
        {
            // The child is built first only to test its type. Types that are not score pieces are
            // created again by the base class.
            var child = new T { Context = Context };
            if (child is not ScoreModelId scoreChild) return base.CreateChildModelId<T, TKey>(childKey);
            // The key is converted to a number, so a numeric key or numeric string works.
            scoreChild.Id = Convert.ToInt64(childKey);
            // SetParent sets the navigation and parent keys, which the child's uuid is built from.
            scoreChild.SetParent(this);
            return child;
        }

        /// <summary>A new span of type <typeparamref name="TS"/> from a beat, on the given staves (all when none).</summary>
        public TS AddSpanType<TS>(long beatNumber, params long[] staffIds) where TS : ScorePartSpan, new()
        {
            // The new span's number is the current span count: with 4 spans it gets Id 4.
            var span = CreateChildModelId<TS, long>(Spans.Count);
            span.BeatNumber = beatNumber;
            span.StaffIds = staffIds.Select(s => (ushort) s).ToList();
            // Unlike CreatePart, the new span is added to the list here.
            Spans.Add(span);
            return span;
        }

        /// <summary>The spans of a type that start on a beat.</summary>
        public IEnumerable<T> GetSpansOnBeat<T>(long beatNumber) where T : ScorePartSpan =>
            Spans.OfType<T>().Where(s => s.BeatNumber == beatNumber);

        //- Tempos -------------------

        /// <summary>The tempo (and time signature, divisions) in effect at a beat; a part without any gets the default one.</summary>
        public ScoreTempo GetTempo(long beatNumber)
        {
            // Even a read adds the default tempo at beat 0 when there is none, so a tempo is
            // always returned.
            if (!Tempos.Any()) AddTempo(0, null);
            // Relies on Tempos being sorted by beat. With changes at 0 and 64, beat 63 gets the
            // first and beat 64 the second. A beat before every change gets the first.
            return Tempos.LastOrDefault(t => t.BeatNumber <= beatNumber) ?? Tempos.First();
        }

        public ScoreTempo GetTempoAtBeatNumber(long beatNumber) => GetTempo(beatNumber);

        private ScoreTempo AddTempo(long beatNumber, ScoreTempo from)
        {
            // The id is one past the highest in use, and 0 for the first tempo.
            var tempo = CreateChildModelId<ScoreTempo, long>(Tempos.Count == 0 ? 0 : Tempos.Max(t => t.Id) + 1);
            tempo.BeatNumber = beatNumber;
            // Copies the tempo in effect, so changing one field keeps the rest. Without one it
            // uses the default bpm, 1 quarter per beat, 1 division, time signature 0 and no swing.
            tempo.Bpm = from?.Bpm ?? TuneEnv.BpmDefault;
            tempo.Qpb = from?.Qpb ?? 1;
            tempo.Divisions = from?.Divisions ?? 1;
            tempo.TimeSig = from?.TimeSig ?? 0;
            tempo.SwingDelay = from?.SwingDelay ?? 0;
            // Inserted after the last change at or before its beat to keep the list sorted: with
            // changes at 0 and 64, a new one at 32 goes at index 1.
            var idx = Tempos.FindLastIndex(t => t.BeatNumber <= beatNumber) + 1;
            Tempos.Insert(idx, tempo);
            UpdateTempoDurations();
            return tempo;
        }

        /// <summary>The tempo change at exactly this beat, made from the one in effect when there is none.</summary>
        private ScoreTempo EnsureTempo(long beatNumber)
        {
            var current = GetTempo(beatNumber);
            // A change already on this beat is reused, so setting twice at one beat edits it
            // instead of adding a duplicate.
            return current.BeatNumber == beatNumber ? current : AddTempo(beatNumber, current);
        }

        /// <summary>Changes the tempo from a beat: beats per minute, and quarter notes per beat when given.</summary>
        public ScoreTempo SetBpm(long beatNumber, double bpm, double? quartersPerBeat = null)
        {
            var tempo = EnsureTempo(beatNumber);
            tempo.Bpm = bpm;
            // The quarters per beat changes only when a positive value is given; null, zero or
            // negative leaves it as it was.
            if (quartersPerBeat is { } qpb && qpb > 0) tempo.Qpb = qpb;
            UpdateTempoDurations();
            return tempo;
        }

        /// <summary>Changes how many beat units make a quarter note from a beat.</summary>
        public ScoreTempo SetDivisions(long beatNumber, long divisions)
        {
            var tempo = EnsureTempo(beatNumber);
            tempo.Divisions = divisions;
            UpdateTempoDurations();
            return tempo;
        }

        public ScoreTempo SetTimeSignature(long beatNumber, TimeSignature timeSignature)
        {
            // As with the other setters, a beat with no tempo change first gets one copied from
            // the tempo in effect.
            var tempo = EnsureTempo(beatNumber);
            tempo.TimeSignature = timeSignature;
            return tempo;
        }

        /// <summary>Sets each tempo's duration (up to the next change or the end of the part) and its start time.</summary>
        public void UpdateTempoDurations()
        {
            // The end of the part, taken once; it is where the last change's length runs to.
            var end = BeatDuration;
            var ts = 0m;
            for (var i = 0; i < Tempos.Count; i++)
            {
                var tempo = Tempos[i];
                // Each change runs to the next one. The last runs to the part's end, or has length
                // 0 when it starts after that end. With changes at 0 and 64 in a 128-beat part,
                // both lengths are 64.
                var next = i + 1 < Tempos.Count ? Tempos[i + 1].BeatNumber : Math.Max(end, tempo.BeatNumber);
                tempo.BeatDuration = next - tempo.BeatNumber;
                // The start time is the total of the Td of every tempo before it, so the first
                // tempo starts at 0.
                tempo.Ts = ts;
                ts += tempo.Td;
            }
        }

        //- Keys -------------------

        /// <summary>The key in effect at a beat (C major when none is set).</summary>
        public KeySignature GetKeySignature(long beatNumber) =>
            Keys.LastOrDefault(k => k.BeatNumber <= beatNumber)?.KeySignature
            ?? Keys.FirstOrDefault()?.KeySignature
            ?? new KeySignature(Sounds.Notes.NoteProperName.C, SongKeyMode.Major);

        /// <summary>Changes the key from a beat.</summary>
        public ScoreKey SetKeySignature(long beatNumber, KeySignature keySignature)
        {
            // A key already on this beat is reused, so setting it again replaces the signature.
            var key = Keys.FirstOrDefault(k => k.BeatNumber == beatNumber);
            if (key == null)
            {
                // The id is one past the highest key id, and 0 for the first key.
                key = CreateChildModelId<ScoreKey, long>(Keys.Count == 0 ? 0 : Keys.Max(k => k.Id) + 1);
                key.BeatNumber = beatNumber;
                // Inserted after the last key at or before its beat, keeping Keys sorted for
                // GetKeySignature.
                Keys.Insert(Keys.FindLastIndex(k => k.BeatNumber <= beatNumber) + 1, key);
            }
            key.KeySignature = keySignature;
            UpdateKeyDurations();
            return key;
        }

        private void UpdateKeyDurations()
        {
            var end = BeatDuration;
            for (var i = 0; i < Keys.Count; i++)
            {
                // Keys follow the same rule as tempos: each runs to the next, the last to the
                // part's end, and never below 0.
                var next = i + 1 < Keys.Count ? Keys[i + 1].BeatNumber : Math.Max(end, Keys[i].BeatNumber);
                Keys[i].BeatDuration = next - Keys[i].BeatNumber;
            }
        }

        /// <summary>
        /// Moves the part to a score (another score, or its score stored under another id): the keys and uuids of its
        /// pieces, segments and chunks follow, and so do the spans that name notes by uuid.
        /// </summary>
        public void MoveToScore(Score score)
        {
            // The notes and their old uuids are taken before anything moves, because a note's uuid
            // is built from its chain of parents.
            var notes = Staves.SelectMany(s => s.Measures).SelectMany(m => m.Marks).SelectMany(m => m.Notes).ToList();
            var oldUuids = notes.ToDictionary(n => n, n => n.GetScoreUuid());
            Score = score;
            ScoreId = score.Id;
            // Clearing the stored parent uuid makes ParentUuid fall back to the new score id.
            _parentUuid = null;
            foreach (var staff in Staves)
            {
                // Re-parenting runs from the top down, so each piece builds its uuid from a parent
                // that has already moved.
                staff.SetParent(this);
                foreach (var measure in staff.Measures)
                {
                    measure.SetParent(staff);
                    foreach (var mark in measure.Marks)
                    {
                        mark.SetParent(measure);
                        foreach (var note in mark.Notes)
                            note.SetParent(mark);
                    }
                }
            }
            // Maps each note's old uuid to its new one.
            var newUuids = notes.ToDictionary(n => oldUuids[n], n => n.GetScoreUuid());
            foreach (var span in Spans)
            {
                span.SetParent(this);
                // Spans whose ends name notes outside this part keep their ids.
                if (span.StartId != null && newUuids.TryGetValue(span.StartId, out var start)) span.StartId = start;
                if (span.StopId != null && newUuids.TryGetValue(span.StopId, out var stop)) span.StopId = stop;
            }
            // Tempos, keys and other changes are all re-parented as changes of this part.
            foreach (var change in Tempos.Cast<ScorePartChange>().Concat(Keys).Concat(Changes))
                change.SetParent(this);
            for (var i = 0; i < Segments.Count; i++)
            {
                var segment = Segments[i];
                // Segment ids are rebuilt from the part's new uuid and the segment's place in the
                // list, so the third segment gets the child id "2".
                segment.Id = CreateChildId(GetScoreUuid(), i.ToString());
                segment.ScorePartScoreId = ScoreId;
                segment.ScorePartScore = score;
                foreach (var chunk in segment.Chunks)
                {
                    // Chunk ids are built from the new score id, the part id and the chunk's own
                    // playable index.
                    chunk.Id = PlayableIdentifier.GetPlayableUuid(ScoreId, Id, chunk.PlayableIndex);
                    chunk.SegmentId = segment.Id;
                    // Each mark's chunk id follows its chunk's new id.
                    foreach (var mark in chunk.Marks)
                        mark.ChunkId = chunk.Id;
                }
            }
        }

        //- Import -------------------

        /// <summary>
        /// Completes a converted part: change durations, tie chains, the harmony spans of the chords read, and the
        /// segments (split at jumps and headings) and chunks (split at measures, chords and the import's chunk beats).
        /// </summary>
        public void FinalizeImport(ScoreImport import)
        {
            // Lengths are recomputed now that every measure exists; changes set during reading may
            // have run to an earlier end.
            UpdateTempoDurations();
            UpdateKeyDurations();
            foreach (var staff in Staves)
                Staff.CreateTieChains(staff.Measures);
            // Each chord read becomes a harmony span at its beat, with no staff ids given.
            foreach (var (beat, harmony) in import.Chords)
                harmony.ToHarmonySpan(AddSpanType<HarmonySpan>(beat));
            // Segments are built after the chord spans exist and before the import's lists are
            // cleared below.
            ScoreSegment.CreateSegments(this, import);
            // the chords, chunk and segment beats, sections and headings read so far were this part's; the next part reads its own
            import.Chords.Clear();
            import.ChunkBeats.Clear();
            import.ChunkReasons.Clear();
            import.SegmentBeats.Clear();
            import.Sections.Clear();
            import.Headings.Clear();
            import.SegmentCount += Segments.Count;
        }

        /// <summary>
        /// Shows the part's uuid, which holds the score id.
        /// </summary>
        public override string ToString() => $"<ScorePart#{GetScoreUuid()} {Name} {Instrument} />";
    }
}
