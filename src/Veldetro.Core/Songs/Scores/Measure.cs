/*
 * Stores one measure of a staff: its start beat, its marks, packed flags and barlines, and copies
 * of its staff, part and score ids that SetParent fills from a Staff. The reference getters prefer
 * a value set directly over one reached through Staff. Derived properties read tempo, time
 * signature, key and clef at BeatNumber, and GetBeamChain builds and caches each mark's beam group
 * on demand.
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
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("A measure of a staff; its id is its index in the staff")]
    [Table("Measures")]
    public class Measure : ScoreModelId, IScoreComponent
    {
        public long BeatNumber { get; set; }

        [ApiParent("Measure", null, ApiDeleteBehavior.Cascade)]
        public List<Mark> Marks { get; set; } = new();

        public uint FlagVal { get; set; }

        /// <summary>
        /// A cast view over FlagVal, which is the only stored form, so setting either one changes
        /// both.
        /// </summary>
        [NotMapped, OutputIgnore]
        public MeasureFlag Flags
        {
            get => (MeasureFlag) FlagVal;
            set => FlagVal = (uint) value;
        }

        [OutputIgnore]
        public MeasureBarStyle BarStyleLeft { get; set; }

        [OutputIgnore]
        public MeasureBarStyle BarStyleMiddle { get; set; }

        /// <summary>A measure ends with a light barline unless the music says otherwise.</summary>
        [OutputIgnore]
        public MeasureBarStyle BarStyleRight { get; set; } = MeasureBarStyle.Light;

        [NotMapped, JsonIgnore, OutputIgnore]
        public MeasureBarStyles BarStyles => new(BarStyleLeft, BarStyleMiddle, BarStyleRight);

        [ApiDocs("The barlines, packed")]
        public ulong Bars
        {
            // Left fills bits 0–15, Middle bits 16–31 and Right bits 32–47; e.g. Right Light with
            // the others None packs to 1 << 32 = 4294967296. The setter overwrites all three
            // fields.
            get => BarStyles.Value;
            set
            {
                var styles = new MeasureBarStyles(value);
                BarStyleLeft = styles.Left;
                BarStyleMiddle = styles.Middle;
                BarStyleRight = styles.Right;
            }
        }

        public long StaffId { get; set; }

        [OutputIgnore]
        public Staff Staff { get; set; }

        [MaxLength(16)]
        public string StaffScorePartId { get; set; }

        [OutputIgnore]
        public ScorePart StaffScorePart
        {
            // A part set directly wins; otherwise it is read through Staff, and it is null when
            // neither is there.
            get => _staffScorePart ?? Staff?.ScorePart;
            set => _staffScorePart = value;
        }

        private ScorePart _staffScorePart;

        [MaxLength(128)]
        public string StaffScorePartScoreId { get; set; }

        [OutputIgnore]
        public Score StaffScorePartScore
        {
            get => _staffScorePartScore ?? Staff?.ScorePartScore;
            set => _staffScorePartScore = value;
        }

        private Score _staffScorePartScore;

        [ApiFormat("Score")]
        public Task<Mark[]> GetMarks() => Task.FromResult(Marks.ToArray());

        /// <summary>
        /// With no Staff linked, rebuilds the staff's uuid from the stored ids, nesting the score
        /// id, then the part id, then the staff id.
        /// </summary>
        protected override string GetParentUuid() =>
            Staff?.GetScoreUuid() ?? ModelId.CreateChildId(ModelId.CreateChildId(StaffScorePartScoreId, StaffScorePartId), StaffId.ToString());

        protected internal override void SetParent(object parent)
        {
            // Only a Staff is accepted; the copied ids let GetParentUuid and the getter fallbacks
            // work later even when Staff is null.
            if (parent is not Staff staff) throw new ArgumentException($"A measure belongs to a staff, not {parent}");
            Staff = staff;
            StaffId = staff.Id;
            StaffScorePart = staff.ScorePart;
            StaffScorePartId = staff.ScorePartId;
            StaffScorePartScore = staff.ScorePartScore;
            StaffScorePartScoreId = staff.ScorePartScoreId;
            ParentUuid = staff.GetScoreUuid();
        }

        //- Derived -------------------

        /// <summary>Up to the next measure of the staff; the last one lasts its time signature, or as long as its notes.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long BeatDuration
        {
            get
            {
                // Measure ids are staff indexes, so the next measure is Id + 1; e.g. starts of 960
                // and 1920 give 960.
                var next = Staff?.Measures.FirstOrDefault(m => m.Id == Id + 1);
                if (next != null) return next.BeatNumber - BeatNumber;
                // For the last measure this is 0 without a part, else the time signature's length
                // for the tempo's divisions, raised to how far the notes reach (e.g. 960 against
                // notes ending 1100 past the start gives 1100).
                var nominal = StaffScorePart == null ? 0 : TimeSignature.GetMeasureBeatDuration(Tempo.Divisions);
                return Math.Max(nominal, NoteBeatDuration);
            }
        }

        /// <summary>How far the notes of the measure reach from its start.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long NoteBeatDuration => Marks.Any() ? Marks.Max(m => m.GetBeatEndNumber()) - BeatNumber : 0;

        /// <summary>
        /// The tempo in force at the measure's start, taken from the part; null without one, which
        /// also sends TimeSignature to its zero fallback.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public ScoreTempo Tempo => StaffScorePart?.GetTempo(BeatNumber);

        [NotMapped, JsonIgnore, OutputIgnore]
        public TimeSignature TimeSignature => Tempo?.TimeSignature ?? new TimeSignature(0);

        [NotMapped, JsonIgnore, OutputIgnore]
        public KeySignature KeySignature => StaffScorePart?.GetKeySignature(BeatNumber);

        [NotMapped, JsonIgnore, OutputIgnore]
        public MusicClef Clef => Staff?.GetClefAtBeat(BeatNumber);

        [NotMapped, JsonIgnore, OutputIgnore]
        public MeasureRange MeasureRange => new(Id, Id);

        [NotMapped, JsonIgnore, OutputIgnore]
        public ScorePart PracticeScorePart => StaffScorePart;

        /// <summary>
        /// The first mark that has a chunk supplies the index; 0 when none does.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long PlayableIndex => Marks.FirstOrDefault(m => m.Chunk != null)?.Chunk.PlayableIndex ?? 0;

        /// <summary>
        /// Ids start at 0, so Id 0 reads "m1".
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public string PlayableHeading => $"m{Id + 1}";

        [NotMapped, JsonIgnore, OutputIgnore]
        public short Difficulty => StaffScorePart?.Difficulty ?? 0;

        [NotMapped, JsonIgnore, OutputIgnore]
        public short Popularity => StaffScorePart?.Popularity ?? 0;

        private Dictionary<Mark, long?> _beamChains;

        /// <summary>
        /// The beam group a mark belongs to (the id of the group's first mark), following the level 1 beams of its voice
        /// from a begin to an end; none when the mark is not beamed.
        /// </summary>
        public long? GetBeamChain(Mark mark)
        {
            // A mark already in the map gets its stored answer; an unknown mark rebuilds the whole
            // map from Marks, and a mark not in Marks gets null.
            if (_beamChains == null || !_beamChains.ContainsKey(mark))
            {
                _beamChains = new Dictionary<Mark, long?>();
                foreach (var voice in Marks.GroupBy(m => m.Voice))
                {
                    long? chain = null;
                    foreach (var m in voice.OrderBy(m => m.BeatNumber))
                    {
                        var beam = m.Beams?[1] ?? BeamFlag.None;
                        // Begin opens a group under this mark's id, Continue and End keep it, and
                        // anything else clears it; End is recorded in the group and then closes
                        // it. E.g. ids 5 Begin, 6 Continue, 7 End, 8 None give 5, 5, 5, null.
                        if (beam == BeamFlag.Begin) chain = m.Id;
                        else if (beam != BeamFlag.Continue && beam != BeamFlag.End) chain = null;
                        _beamChains[m] = chain;
                        if (beam == BeamFlag.End) chain = null;
                    }
                }
            }
            return _beamChains.TryGetValue(mark, out var id) ? id : null;
        }

        public override string ToString() => $"<Measure#{GetScoreUuid()} @{BeatNumber} marks={Marks.Count} />";
    }
}
