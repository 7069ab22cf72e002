/*
 * Stores one written note or rest of a mark. The letter, octave, accidental and note head are
 * packed into the bytes of Display, the beat fragment and dots into Length, the notations into
 * typed *Val fields, and the ornaments into a base64 string. SetParent copies the mark's ids and
 * references, so the getters and GetParentUuid still work when Mark is null. Pitch takes (octave +
 * 1) times the count of note names, adds the letter's note-name index and NoteAlter, and is null
 * for rests. Tie links live only in memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Songs.Scores
{
    [ApiDocs("A written note (or rest) of a mark: its letter, octave and accidental, length and notations")]
    [Table("Notes")]
    public class Note : ScoreModelId, INote, INoteLetterOctave, IScoreComponent
    {
        /// <summary>
        /// Stored length in beats; e.g. a 480-beat note moves the reading position 480 unless it is
        /// a chord or grace note.
        /// </summary>
        public long BeatDuration { get; set; }

        [NotMapped, OutputIgnore]
        public NoteLetter NoteLetter
        {
            get => (NoteLetter) GetDisplay(0);
            set => SetDisplay(0, (byte) value);
        }

        [NotMapped, OutputIgnore]
        public ushort NoteOctave
        {
            // It is stored in one byte, so the setter keeps only the low 8 bits of an octave.
            get => GetDisplay(8);
            set => SetDisplay(8, (byte) value);
        }

        /// <summary>The alteration of the letter (the sounding pitch follows it; a key's accidentals are written out).</summary>
        [NotMapped, OutputIgnore]
        public AccidentalSymbol Accidental
        {
            get => (AccidentalSymbol) GetDisplay(16);
            set => SetDisplay(16, (byte) value);
        }

        [NotMapped, OutputIgnore]
        public NoteHead NoteHead
        {
            get => (NoteHead) GetDisplay(24);
            set => SetDisplay(24, (byte) value);
        }

        /// <summary>The letter, octave, accidental and note head, a byte each (low to high).</summary>
        public uint Display { get; set; }

        /// <summary>
        /// Shifts the wanted byte down; the cast drops the bytes above it.
        /// </summary>
        private byte GetDisplay(int shift) => (byte) (Display >> shift);

        /// <summary>
        /// Clears the byte's 8 bits, then ORs the new value in, leaving the other bytes intact:
        /// e.g. Display 0x00010403 with SetDisplay(8, 5) becomes 0x00010503.
        /// </summary>
        private void SetDisplay(int shift, byte value) => Display = Display & ~(0xFFu << shift) | (uint) value << shift;

        [NotMapped, OutputIgnore]
        public BeatFragment BeatFragment
        {
            get => (BeatFragment) (Length >> 8);
            // Rebuilds Length from the new fragment and the current dots: a fragment value of 4
            // with 1 dot gives 4 << 8 | 1 = 1025.
            set => Length = (int) value << 8 | DotCount;
        }

        [NotMapped, OutputIgnore]
        public byte DotCount
        {
            get => (byte) Length;
            // Replaces only the low byte and keeps the fragment bits above it.
            set => Length = Length & ~0xFF | value;
        }

        /// <summary>The written value: the beat fragment above the dot count's byte.</summary>
        public int Length { get; set; }

        /// <summary>The staff the note is drawn on when not its own (cross-staff notes).</summary>
        public byte? RenderStaff { get; set; }

        /// <summary>
        /// Each *Val field here is the stored form, and the typed property after it is an unmapped
        /// cast over it, so the two always agree.
        /// </summary>
        public ulong FlagVal { get; set; }

        [NotMapped, OutputIgnore]
        public NoteFlag Flags
        {
            get => (NoteFlag) FlagVal;
            set => FlagVal = (ulong) value;
        }

        public uint ArticulationVal { get; set; }

        [NotMapped, OutputIgnore]
        public ArticulationSymbol Articulation
        {
            get => (ArticulationSymbol) ArticulationVal;
            set => ArticulationVal = (uint) value;
        }

        public uint TechnicalVal { get; set; }

        [NotMapped, OutputIgnore]
        public TechnicalSymbol Technical
        {
            get => (TechnicalSymbol) TechnicalVal;
            set => TechnicalVal = (uint) value;
        }

        public uint FingerVal { get; set; }

        [NotMapped, OutputIgnore]
        public FingerNumber Fingering
        {
            get => (FingerNumber) FingerVal;
            set => FingerVal = (uint) value;
        }

        [NotMapped, OutputIgnore]
        public List<Ornament> Ornaments { get; set; } = new();

        /// <summary>The ornaments, one byte each.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public byte[] OrnamentData
        {
            get => Ornaments.Select(o => (byte) o.Type).ToArray();
            // Null reads as no ornaments; each byte becomes one ornament of that type value.
            set => Ornaments = (value ?? Array.Empty<byte>()).Select(b => new Ornament((OrnamentType) b)).ToList();
        }

        [MaxLength(255)]
        public string OrnamentStr
        {
            // Null when there are no ornaments; e.g. TrillMark and Mordent give bytes 1 and 10,
            // written "AQo=". Reading text that is not base64 throws FormatException.
            get => Ornaments.Any() ? Convert.ToBase64String(OrnamentData) : null;
            set => OrnamentData = string.IsNullOrEmpty(value) ? null : Convert.FromBase64String(value);
        }

        public ushort MarkVoice { get; set; }

        public long MarkId { get; set; }

        [OutputIgnore]
        public Mark Mark { get; set; }

        public long MarkMeasureId { get; set; }

        [OutputIgnore]
        public Measure MarkMeasure
        {
            // As with the other parent references, a value set directly wins over one reached
            // through Mark.
            get => _markMeasure ?? Mark?.Measure;
            set => _markMeasure = value;
        }

        private Measure _markMeasure;

        /// <summary>The staff's index (the api sends it in full only: read from the api, the linked staff's).</summary>
        public long MarkMeasureStaffId
        {
            get => MarkMeasureStaff?.Id ?? _markMeasureStaffId;
            set => _markMeasureStaffId = value;
        }

        private long _markMeasureStaffId;

        [OutputIgnore]
        public Staff MarkMeasureStaff
        {
            get => _markMeasureStaff ?? Mark?.MeasureStaff;
            set => _markMeasureStaff = value;
        }

        private Staff _markMeasureStaff;

        [MaxLength(16)]
        public string MarkMeasureStaffScorePartId { get; set; }

        [OutputIgnore]
        public ScorePart MarkMeasureStaffScorePart
        {
            get => _markMeasureStaffScorePart ?? Mark?.MeasureStaffScorePart;
            set => _markMeasureStaffScorePart = value;
        }

        private ScorePart _markMeasureStaffScorePart;

        [MaxLength(128)]
        public string MarkMeasureStaffScorePartScoreId { get; set; }

        [OutputIgnore]
        public Score MarkMeasureStaffScorePartScore
        {
            get => _markMeasureStaffScorePartScore ?? Mark?.MeasureStaffScorePartScore;
            set => _markMeasureStaffScorePartScore = value;
        }

        private Score _markMeasureStaffScorePartScore;

        /// <summary>
        /// With no Mark linked, rebuilds the mark's uuid from the stored ids, nesting the score,
        /// part, staff, measure and then mark id.
        /// </summary>
        protected override string GetParentUuid() =>
            Mark?.GetScoreUuid() ?? ModelId.CreateChildId(ModelId.CreateChildId(ModelId.CreateChildId(ModelId.CreateChildId(
                MarkMeasureStaffScorePartScoreId, MarkMeasureStaffScorePartId), MarkMeasureStaffId.ToString()),
                MarkMeasureId.ToString()), MarkId.ToString());

        protected internal override void SetParent(object parent)
        {
            // Only a Mark is accepted; every id and reference is copied so the fallbacks above
            // have values when Mark is null.
            if (parent is not Mark mark) throw new ArgumentException($"A note belongs to a mark, not {parent}");
            Mark = mark;
            MarkId = mark.Id;
            MarkVoice = mark.Voice;
            MarkMeasure = mark.Measure;
            MarkMeasureId = mark.MeasureId;
            MarkMeasureStaff = mark.MeasureStaff;
            // Once MarkMeasureStaff is linked above, the getter reports that staff's Id, so this
            // value only fills the backing field.
            MarkMeasureStaffId = mark.MeasureStaffId;
            MarkMeasureStaffScorePart = mark.MeasureStaffScorePart;
            MarkMeasureStaffScorePartId = mark.MeasureStaffScorePartId;
            MarkMeasureStaffScorePartScore = mark.MeasureStaffScorePartScore;
            MarkMeasureStaffScorePartScoreId = mark.MeasureStaffScorePartScoreId;
            ParentUuid = mark.GetScoreUuid();
        }

        //- Derived -------------------

        /// <summary>Notes start with their mark.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long BeatNumber => Mark?.BeatNumber ?? 0;

        /// <summary>
        /// Falls back to the voice copied by SetParent when Mark is null.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public ushort Voice => Mark?.Voice ?? MarkVoice;

        /// <summary>How far the part's reading position moves after this note: none for chord and grace notes.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public long AdvanceBeats => Flags.HasFlag(NoteFlag.Chord) || Flags.IsGraceNote() ? 0 : BeatDuration;

        /// <summary>Semitones the letter is altered.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public short NoteAlter => (short) Math.Round(AccidentalSymbols.ToSemitones(Accidental));

        /// <summary>The sounding pitch; none for a rest.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public NotePitch Pitch => Flags.IsRest()
            ? null
            : NotePitch.FromSemitoneNumber(Context,
                (NoteOctave + 1) * NoteNames.Count + (int) NoteLetters.ToNoteName(NoteLetter) + NoteAlter);

        /// <summary>
        /// NoteAlter uses Math.Round, which rounds halves to even, so QuarterSharp and QuarterFlat
        /// count 0 and the three-quarter accidentals count ±2. Only −2..2 get a proper name; triple
        /// accidentals give null, so NoteName and NoteUnicode fall back to the bare letter and
        /// octave.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public NoteProperName? ProperName => NoteAlter is >= -2 and <= 2 ? NoteProperNames.Create(NoteLetter, NoteAlter) : null;

        /// <summary>"C#4"; empty for a rest.</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public string NoteName => Flags.IsRest() ? "" : (ProperName?.ToNoteString() ?? NoteLetter.ToString()) + NoteOctave;

        [NotMapped, JsonIgnore, OutputIgnore]
        public string NoteUnicode => Flags.IsRest() ? "" : (ProperName?.ToNoteUnicode() ?? NoteLetter.ToString()) + NoteOctave;

        [NotMapped, JsonIgnore, OutputIgnore]
        public string NoteUtf8 => NoteUnicode;

        /// <summary>Octaves an 8va/8vb span over the note shifts where it is written (-1 under an 8va).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public short RenderedOctaveAlteration =>
            (short) -(MarkMeasureStaffScorePart?.Spans.OfType<OctaveSpan>()
                .Where(s => s.IsSameStaff((ushort) MarkMeasureStaffId) && s.ContainsBeatNumber(BeatNumber))
                .Sum(s => s.OctaveCount) ?? 0);

        /// <summary>
        /// The shift adds up the OctaveCount of every octave span on this staff that covers
        /// BeatNumber, negated, and is 0 without a part. Example: octave 5 under one span of
        /// OctaveCount 1 draws at 4, while octave 0 under it clamps to 0.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public ushort RenderedOctave => (ushort) Math.Max(0, NoteOctave + RenderedOctaveAlteration);

        /// <summary>
        /// Nothing in this class assigns the tie links; they stay null until a caller links the
        /// chain.
        /// </summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public Note NextTiedNote { get; set; }

        [NotMapped, JsonIgnore, OutputIgnore]
        public Note PrevTiedNote { get; set; }

        /// <summary>
        /// Null backing fields mean the note ends its own chain, so the getters return this.
        /// </summary>
        private Note _tieBeginNote, _tieEndNote;

        /// <summary>The first note of the tie chain this note is in (the note itself when not tied).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public Note TieBeginNote
        {
            get => _tieBeginNote ?? this;
            set => _tieBeginNote = value;
        }

        /// <summary>The last note of the tie chain this note is in (the note itself when not tied).</summary>
        [NotMapped, JsonIgnore, OutputIgnore]
        public Note TieEndNote
        {
            get => _tieEndNote ?? this;
            set => _tieEndNote = value;
        }

        public override string ToString() => $"<Note#{GetScoreUuid()} {NoteName} @{BeatNumber}+{BeatDuration} />";
    }
}
