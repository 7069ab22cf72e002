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
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("One staff of a part (0 = the top one), with its measures")]
    [Table("Staves")]
    public class Staff : ScoreModelId, IScoreComponent
    {
        public StaffBracket Bracket { get; set; }

        [ApiParent("Staff", null, ApiDeleteBehavior.Cascade)]
        public List<Measure> Measures { get; set; } = new();

        [MaxLength(16)]
        public string ScorePartId { get; set; }

        [OutputIgnore]
        public ScorePart ScorePart { get; set; }

        [MaxLength(128)]
        public string ScorePartScoreId { get; set; }

        [OutputIgnore]
        public Score ScorePartScore
        {
            get => _scorePartScore ?? ScorePart?.Score;
            set => _scorePartScore = value;
        }

        private Score _scorePartScore;

        [ApiFormat("Score")]
        public Task<Measure[]> GetMeasures() => Task.FromResult(Measures.ToArray());

        protected override string GetParentUuid() => ScorePart?.GetScoreUuid() ?? CreateChildId(ScorePartScoreId, ScorePartId);

        private static string CreateChildId(string a, string b) => ModelId.CreateChildId(a, b);

        protected internal override void SetParent(object parent)
        {
            if (parent is not ScorePart part) throw new ArgumentException($"A staff belongs to a part, not {parent}");
            ScorePart = part;
            ScorePartId = part.Id;
            ScorePartScore = part.Score;
            ScorePartScoreId = part.ScoreId;
            ParentUuid = part.GetScoreUuid();
        }

        //- Derived -------------------

        [NotMapped, JsonIgnore, OutputIgnore]
        public long BeatNumber => Measures.FirstOrDefault()?.BeatNumber ?? 0;

        [NotMapped, JsonIgnore, OutputIgnore]
        public long BeatDuration => (Measures.LastOrDefault()?.GetBeatEndNumber() ?? 0) - BeatNumber;

        /// <summary>Every mark of the staff, in measure order.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<Mark> Events => Measures.SelectMany(m => m.Marks).ToList();

        [NotMapped, JsonIgnore, OutputIgnore]
        public List<Note> Notes => Events.SelectMany(m => m.Notes).ToList();

        /// <summary>The average written octave of the staff's pitched notes.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public short OctaveAverage
        {
            get
            {
                var pitched = Notes.Where(n => n.Pitch != null).ToList();
                return pitched.Any() ? (short) Math.Round(pitched.Average(n => n.Pitch.OctaveNum)) : (short) 0;
            }
        }

        /// <summary>The part's tempo changes (a staff follows its part's tempo).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public List<ScoreTempo> Tempos => ScorePart?.Tempos ?? new List<ScoreTempo>();

        /// <summary>
        /// The clef in effect at a beat: the last clef a mark of this staff set at or before it (before it only when not
        /// <paramref name="inclusive"/>); else <paramref name="defaultClef"/>, else treble for the top staff and bass below it.
        /// </summary>
        public MusicClef GetClefAtBeat(long beatNumber, MusicClef defaultClef = null, bool inclusive = true)
        {
            var clef = Events
                .Where(m => m.Clef != null && (inclusive ? m.BeatNumber <= beatNumber : m.BeatNumber < beatNumber))
                .OrderBy(m => m.BeatNumber)
                .LastOrDefault()?.Clef;
            return clef ?? defaultClef ?? Events.FirstOrDefault(m => m.Clef != null)?.Clef ?? (Id == 0 ? MusicClef.Treble : MusicClef.Bass);
        }

        /// <summary>
        /// Links tied notes (from the part's tie spans, whose start and stop are note uuids): sets each note's
        /// previous and next tied note, the first and last note of its tie chain, and flags the notes tied to a prior one.
        /// </summary>
        public static void CreateTieChains(IEnumerable<Measure> measures)
        {
            var measureList = measures.ToList();
            var notes = measureList.SelectMany(m => m.Marks).SelectMany(m => m.Notes).ToList();
            var byUuid = notes.GroupBy(n => n.GetScoreUuid()).ToDictionary(g => g.Key, g => g.First());
            foreach (var note in notes)
            {
                note.NextTiedNote = null;
                note.PrevTiedNote = null;
            }

            var ties = measureList.Select(m => m.Staff?.ScorePart).FirstOrDefault(p => p != null)?.Spans
                .OfType<SlipSpan>().Where(s => s.Slip == SlipType.Tie) ?? Enumerable.Empty<SlipSpan>();
            foreach (var tie in ties)
            {
                if (tie.StartId == null || tie.StopId == null) continue;
                if (!byUuid.TryGetValue(tie.StartId, out var start) || !byUuid.TryGetValue(tie.StopId, out var stop)) continue;
                start.NextTiedNote = stop;
                stop.PrevTiedNote = start;
                stop.Flags |= NoteFlag.TiedToPriorNote;
            }

            foreach (var note in notes)
            {
                var begin = note;
                while (begin.PrevTiedNote != null && begin.PrevTiedNote != note) begin = begin.PrevTiedNote;
                var end = note;
                while (end.NextTiedNote != null && end.NextTiedNote != note) end = end.NextTiedNote;
                note.TieBeginNote = begin;
                note.TieEndNote = end;
            }
        }

        public override string ToString() => $"<Staff#{GetScoreUuid()} measures={Measures.Count} />";
    }
}
