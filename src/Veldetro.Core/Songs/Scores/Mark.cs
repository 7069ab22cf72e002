/*
 * A mark is the group of notes, or a rest, in one voice starting at one beat. It is stored under a
 * measure, which belongs to a staff, a part and a score. Besides the measure link, it holds the
 * staff, part and score as both objects and ids; SetParent fills all of them together. This lets
 * the uuid, chunk and key lookups work from loaded links or from ids alone. The members below the
 * Derived line compute from Notes or from the linked part.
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
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("The notes (or rest) of one voice that start together")]
    [Table("Marks")]
    public class Mark : ScoreModelId, IScoreComponent
    {
        /// <summary>
        /// Where the mark starts, in the part's beat units: as imported, else (read from the api, which leaves it out) after
        /// the marks before it of its voice in its measure.
        /// </summary>
        public long BeatNumber
        {
            // With no stored value, the start is the measure's start plus the advance of every
            // earlier mark of the same voice, in the measure's list order. For example, a measure
            // at 96 with two earlier same-voice marks advancing 24 each gives 144. With no
            // measure, the result is 0.
            get => _beatNumber ?? (Measure?.BeatNumber ?? 0) +
                (Measure?.Marks.TakeWhile(m => m != this).Where(m => m.Voice == Voice).Sum(m => m.Notes.Sum(n => n.AdvanceBeats)) ?? 0);
            // A value that is set wins over the computed one from then on.
            set => _beatNumber = value;
        }

        private long? _beatNumber;

        public ushort Voice { get; set; }

        [ApiParent("Mark", null, ApiDeleteBehavior.Cascade)]
        public List<Note> Notes { get; set; } = new();

        public ulong FlagVal { get; set; }

        [NotMapped, OutputIgnore]
        public MarkFlag Flags
        {
            get => (MarkFlag) FlagVal;
            set => FlagVal = (ulong) value;
        }

        /// <summary>
        /// Null means no clef change at this mark, so Clef reads as null.
        /// </summary>
        public int? ClefVal { get; set; }

        /// <summary>A clef change that starts at this mark (none when the clef stays).</summary>
        [NotMapped, OutputIgnore]
        public MusicClef Clef
        {
            get => ClefVal is { } v ? new MusicClef(v) : null;
            set => ClefVal = value?.Value;
        }

        public uint DynamicsVal { get; set; }

        [NotMapped, OutputIgnore]
        public DynamicSymbol Dynamics
        {
            get => (DynamicSymbol) DynamicsVal;
            set => DynamicsVal = (uint) value;
        }

        /// <summary>
        /// Null when the mark has no beam data.
        /// </summary>
        public uint? BeamsVal { get; set; }

        [NotMapped, JsonIgnore, OutputIgnore]
        public BeamFlags Beams
        {
            get => BeamsVal is { } v ? new BeamFlags(v) : null;
            set => BeamsVal = value?.Value;
        }

        [MaxLength(255), Observable]
        public string ChunkId { get; set; }

        /// <summary>The chunk the mark is in (read from the api: the chunk of its part that <see cref="ChunkId"/> names).</summary>
        public ScoreChunk Chunk
        {
            // Searches the chunks of every segment of the part for the id. A null id, no part, or
            // no match gives null. Once a chunk is found, it is kept.
            get => _chunk ??= ChunkId == null ? null
                : MeasureStaffScorePart?.Segments.SelectMany(s => s.Chunks).FirstOrDefault(c => c.Id == ChunkId);
            set => _chunk = value;
        }

        private ScoreChunk _chunk;

        [Observable]
        public long MeasureId { get; set; }

        [OutputIgnore]
        public Measure Measure { get; set; }

        /// <summary>The staff's index (the api sends it in full only: read from the api, the linked staff's).</summary>
        public long MeasureStaffId
        {
            // A linked staff's id wins over the stored one.
            get => MeasureStaff?.Id ?? _measureStaffId;
            set => _measureStaffId = value;
        }

        private long _measureStaffId;

        [OutputIgnore]
        public Staff MeasureStaff
        {
            // Falls back to the measure's staff when none was set directly. The part and score
            // below fall back to the measure's in the same way.
            get => _measureStaff ?? Measure?.Staff;
            set => _measureStaff = value;
        }

        private Staff _measureStaff;

        [MaxLength(16)]
        public string MeasureStaffScorePartId { get; set; }

        [OutputIgnore]
        public ScorePart MeasureStaffScorePart
        {
            get => _measureStaffScorePart ?? Measure?.StaffScorePart;
            set => _measureStaffScorePart = value;
        }

        private ScorePart _measureStaffScorePart;

        [MaxLength(128)]
        public string MeasureStaffScorePartScoreId { get; set; }

        [OutputIgnore]
        public Score MeasureStaffScorePartScore
        {
            get => _measureStaffScorePartScore ?? Measure?.StaffScorePartScore;
            set => _measureStaffScorePartScore = value;
        }

        private Score _measureStaffScorePartScore;

        [ApiFormat("Score")]
        public Task<Note[]> GetNotes() => Task.FromResult(Notes.ToArray());

        /// <summary>
        /// Uses the loaded measure's uuid when there is one. Otherwise it nests score id, part id,
        /// staff id and measure id as child ids.
        /// </summary>
        protected override string GetParentUuid() =>
            Measure?.GetScoreUuid() ?? ModelId.CreateChildId(ModelId.CreateChildId(ModelId.CreateChildId(
                MeasureStaffScorePartScoreId, MeasureStaffScorePartId), MeasureStaffId.ToString()), MeasureId.ToString());

        protected internal override void SetParent(object parent)
        {
            // Only a Measure can be a parent. The measure's staff, part, score and their ids are
            // all copied, so every link matches the new measure.
            if (parent is not Measure measure) throw new ArgumentException($"A mark belongs to a measure, not {parent}");
            Measure = measure;
            MeasureId = measure.Id;
            MeasureStaff = measure.Staff;
            MeasureStaffId = measure.StaffId;
            MeasureStaffScorePart = measure.StaffScorePart;
            MeasureStaffScorePartId = measure.StaffScorePartId;
            MeasureStaffScorePartScore = measure.StaffScorePartScore;
            MeasureStaffScorePartScoreId = measure.StaffScorePartScoreId;
            ParentUuid = measure.GetScoreUuid();
        }

        /// <summary>The id of the mark among its measure's children.</summary>
        public string GetChildId() => Id.ToString();

        //- Derived -------------------

        /// <summary>As long as its longest note.</summary>
        [NotMapped, JsonIgnore, OutputIgnore, Observable]
        public long BeatDuration => Notes.Any() ? Notes.Max(n => n.BeatDuration) : 0;

        /// <summary>
        /// Notes with a null pitch, such as rests, are left out.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<NotePitch> NotePitches => Notes.Where(n => n.Pitch != null).Select(n => n.Pitch).ToList();

        [NotMapped, JsonIgnore, OutputIgnore]
        public List<INote> MarkNotes => Notes.Cast<INote>().ToList();

        /// <summary>The notes to play: pitched, not continuing a tie.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<Note> PlayedNotes => Notes.Where(n => n.Pitch != null && !n.Flags.IsTiedToPriorNote()).ToList();

        /// <summary>
        /// Uses the rest flag rather than a null pitch, unlike NoteCount and NotePitches.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<Note> RestNotes => Notes.Where(n => n.Flags.IsRest()).ToList();

        /// <summary>Number of pitched notes.</summary>
        [NotMapped, JsonIgnore, OutputIgnore, Observable]
        public int NoteCount => Notes.Count(n => n.Pitch != null);

        [NotMapped, JsonIgnore, OutputIgnore, Observable]
        public string NoteNames => string.Join(" ", Notes.Where(n => n.Pitch != null).Select(n => n.NoteName));

        /// <summary>
        /// The key in force at this mark's beat, looked up in the part. It is null when the mark
        /// has no part.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public KeySignature KeySignature => MeasureStaffScorePart?.GetKeySignature(BeatNumber);

        /// <summary>In one of the part's melody voices (voice 1 when the part names none).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public bool IsMelody => MelodyVoices.Contains(Voice);

        /// <summary>In the part's first melody voice.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public bool IsPrimaryMelody => MelodyVoices.First() == Voice;

        /// <summary>
        /// Falls back to voice 1 when there is no part or the part names no melody voices. This
        /// keeps First in IsPrimaryMelody from failing on an empty list.
        /// </summary>
        private List<ushort> MelodyVoices =>
            MeasureStaffScorePart?.MelodyVoices is { Count: > 0 } voices ? voices : new List<ushort> { 1 };

        public bool HasNote => Notes.Any(n => !n.Flags.IsRest());

        /// <summary>
        /// A mark can have both HasNote and HasRest true when its notes mix rests and pitches.
        /// </summary>
        public bool HasRest => Notes.Any(n => n.Flags.IsRest());

        /// <summary>
        /// Only notes that are not rests count, and only when their beat fragment has a stem.
        /// </summary>
        public bool HasStem => Notes.Any(n => !n.Flags.IsRest() && n.BeatFragment.HasStem());

        public bool IsStemDown => Notes.Any(n => n.Flags.HasFlag(NoteFlag.StemDown));

        /// <summary>The beam group of the mark in its measure (see <see cref="Scores.Measure.GetBeamChain"/>).</summary>
        public long? BeamChain => Measure?.GetBeamChain(this);

        public bool HasOrnament(OrnamentType type) => Notes.Any(n => n.Ornaments.Any(o => o.Type == type));

        /// <summary>
        /// True when any note's articulation flags include every bit of the given articulation.
        /// </summary>
        public bool HasArticulation(ArticulationSymbol articulation) => Notes.Any(n => n.Articulation.HasFlag(articulation));

        /// <summary>
        /// BeatNumber may be computed here from the measure, so the text depends on the mark's
        /// position in its measure.
        /// </summary>
        public override string ToString() => $"<Mark#{GetScoreUuid()} @{BeatNumber} v{Voice} {NoteNames} />";
    }
}
