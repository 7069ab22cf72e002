/*
 * Builds one staff from the notes of a part as they arrive. AddMeasure starts each measure where
 * the previous one ends, using the length that FinalizeCurrentMeasure worked out, so each measure
 * must be finalized before the next is added. AddMeasureNote opens a mark for every note that is
 * not a chord note, fills in the note, and hands ties, slurs, tuplets, time modifications and
 * lyrics back to the part converter. Ties are paired through an open-tie register, and a clef
 * change with no mark at its beat waits for the next mark. FinalizeStaff reports whatever is still
 * open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;
using Veldetro.Core.Xml.MusicXml.Generated;
using Note = Veldetro.Core.Songs.Scores.Note;
using Staff = Veldetro.Core.Songs.Scores.Staff;
using XmlNote = Veldetro.Core.Xml.MusicXml.Generated.Note;

namespace Veldetro.Core.Xml.MusicXml
{
    /// <summary>
    /// Builds one staff of a part: its measures, the marks (notes sounding together in a voice) and notes in them,
    /// ties, clefs and barlines. The part converter hands it the notes in document order and keeps the current beat.
    /// </summary>
    public class MusicXmlStaffConverter : LogicBase
    {
        /// <summary>
        /// The owning part converter; it supplies the current beat, the tempo map, the import
        /// report and the span handlers.
        /// </summary>
        private readonly MusicXmlPartConverter _part;
        /// <summary>
        /// Used here only for the note count in the final log line.
        /// </summary>
        private readonly List<XmlNote> _xmlNotes;
        private readonly OpenTies _openTies = new();
        /// <summary>
        /// The notation tied element of each tie start, kept until its stop so that placement and
        /// orientation reach ApplyTie.
        /// </summary>
        private readonly Dictionary<Note, Tied> _tiedXml = new();
        /// <summary>
        /// Clef changes whose beat had no mark yet; each waits for the first mark at or after its
        /// beat.
        /// </summary>
        private readonly List<(long Beat, MusicClef Clef)> _pendingClefs = new();
        /// <summary>
        /// The newest mark: chord notes join it, and it is handed to the tie register when the next
        /// mark starts.
        /// </summary>
        private Mark _lastMark;
        /// <summary>
        /// Written by FinalizeCurrentMeasure and read by AddMeasure. It keeps its old value if a
        /// measure is not finalized.
        /// </summary>
        private long _measureDuration;

        internal MusicXmlStaffConverter(MusicXmlPartConverter part, Staff staff, List<XmlNote> notes)
            : base(part.Context)
        {
            this._part = part;
            this._xmlNotes = notes;
            this.Staff = staff;
        }

        public Staff Staff { get; }

        public Measure CurrentMeasure { get; private set; }

        private ScoreImport Import => this._part.ScoreConverter.Imported;

        /// <summary>Starts the next measure where the current one ends.</summary>
        public void AddMeasure()
        {
            // The first measure starts at beat 0; after a measure at 0 that lasted 96, the next
            // one starts at 96.
            var beat = this.CurrentMeasure is null ? 0 : this.CurrentMeasure.BeatNumber + this._measureDuration;
            var measure = this.Staff.CreateChildModelId<Measure, long>(this.Staff.Measures.Count);
            measure.BeatNumber = beat;
            this.Staff.Measures.Add(measure);
            this.CurrentMeasure = measure;
        }

        /// <summary>
        /// Adds a note at the part's current beat (a chord note joins the previous note's mark). <paramref name="staffIdx"/>
        /// is the staff the note is drawn on when it is not this one (cross-staff notes).
        /// </summary>
        public (Mark, Note) AddMeasureNote(XmlNote xml, uint? staffIdx)
        {
            // A chord note with no earlier mark on this staff opens a new mark instead of joining
            // one.
            var isChord = xml.Chord != null && this._lastMark != null;
            var mark = isChord ? this._lastMark : this.AddMark(this._part.CurrentBeat, this.GetVoice(xml));
            var note = mark.CreateChildModelId<Note, long>(mark.Notes.Count);
            mark.Notes.Add(note);

            // Grace notes take no time, and a missing duration counts as 0.
            note.BeatDuration = xml.Grace is null ? (long) (xml.Duration?.Value ?? 0) : 0;
            // The printed type wins. Otherwise the fragment is derived from the duration and
            // divisions, except for a whole-measure rest, which keeps the default.
            if (xml.Type?.Value is { } type && !string.IsNullOrWhiteSpace(type))
                note.BeatFragment = MusicXmlAnnotations.GetBeatFragment(this.Import, type);
            else if (xml.Rest?.Measure != true)
                note.BeatFragment = BeatFragments.FromMilliBeats(note.BeatDuration, this._part.ScorePart.GetTempo(mark.BeatNumber).Divisions);
            note.DotCount = (byte) xml.Dot.Count;
            if (staffIdx is { } s)
                note.RenderStaff = (byte) s;
            if (isChord)
                note.Flags |= NoteFlag.Chord;
            if (xml.Grace is { } grace)
                note.Flags |= grace.Slash == true ? NoteFlag.Acciacatura : NoteFlag.Appoggiatura;
            if (xml.Stem?.Value?.Trim() == "down")
                note.Flags |= NoteFlag.StemDown;
            if (xml.Cue is not null)
                note.Flags |= NoteFlag.Cue;
            if (xml.Notehead?.Value is { } head)
                note.NoteHead = MusicXmlAnnotations.ParseEnum<NoteHead>(this.Import, head);
            // Beams belong to the mark, indexed by beam number (1 when none is given), so chord
            // notes write into the same flags and a later value for a number overwrites an earlier
            // one.
            if (xml.Beam.Any())
            {
                var beams = mark.Beams ?? new BeamFlags();
                foreach (var b in xml.Beam)
                    beams[(int) (b.Number ?? 1)] = MusicXmlAnnotations.ParseEnum<BeamFlag>(this.Import, b.Value);
                mark.Beams = beams;
            }

            // A rest element, or a note with neither pitch nor unpitched, is a rest. Unpitched
            // notes use their display step and octave with no alteration.
            if (xml.Rest is not null || xml.Pitch is null && xml.Unpitched is null)
                note.Flags |= NoteFlag.Rest;
            else if (xml.Pitch is { } pitch)
                this.SetPitch(note, pitch.Step, pitch.Octave, pitch.Alter ?? 0, xml.Accidental);
            else
                this.SetPitch(note, xml.Unpitched.DisplayStep, xml.Unpitched.DisplayOctave, 0, xml.Accidental);

            this.ApplyTies(xml, note);
            foreach (var n in xml.Notations)
                this.ApplyNotations(n, mark, note);
            if (xml.TimeModification is { } tm)
                this._part.ApplyTimeModification(tm, note);
            // Lyric elements without text are skipped.
            foreach (var lyric in xml.Lyric.Where(l => l.Text != null))
                this._part.ApplyLyrics(lyric, note);
            return (mark, note);
        }

        private ushort GetVoice(XmlNote xml)
        {
            // A missing or blank voice is voice 1; a voice that is not a number is also voice 1,
            // with a warning.
            if (xml.Voice?.Value is not { } v || string.IsNullOrWhiteSpace(v))
                return 1;
            if (ushort.TryParse(v.Trim(), out var voice))
                return voice;
            this.Import.AddWarning("Voice", $"Voice '{v}' is not a number");
            return 1;
        }

        private Mark AddMark(long beat, ushort voice)
        {
            // The previous mark is handed to the tie register before this mark exists.
            if (this._lastMark is not null)
                this._openTies.Finish(this._lastMark);
            var measure = this.CurrentMeasure;
            var mark = measure.CreateChildModelId<Mark, long>(measure.Marks.Count);
            mark.BeatNumber = beat;
            mark.Voice = voice;
            // keep the marks of a measure in beat order (voices after a backup come later in the file)
            var idx = measure.Marks.FindLastIndex(m => m.BeatNumber <= beat) + 1;
            // With marks at beats 0, 24 and 48, a later voice's mark at 24 goes in at index 2,
            // after the existing mark at 24. With no earlier mark, FindLastIndex gives -1 and the
            // mark goes first.
            measure.Marks.Insert(idx, mark);
            // Every waiting clef up to this beat is used up, and the latest one listed wins: with
            // clefs waiting at 24 and 48, a mark at 60 takes the one from 48.
            var clef = this._pendingClefs.Where(c => c.Beat <= beat).ToList();
            if (clef.Any())
            {
                mark.Clef = clef.Last().Clef;
                this._pendingClefs.RemoveAll(c => c.Beat <= beat);
            }
            this._lastMark = mark;
            return mark;
        }

        private void SetPitch(Note note, string step, int octave, decimal alter, Accidental accidental)
        {
            // Only the first character of the trimmed step counts. A step that is not a note
            // letter turns the note into a rest, with a warning.
            var letter = string.IsNullOrWhiteSpace(step) ? null : NoteNames.ToNoteLetter(step.Trim()[0]);
            if (letter is null)
            {
                this.Import.AddWarning("Pitch", $"Step '{step}' is not a note letter");
                note.Flags |= NoteFlag.Rest;
                return;
            }
            // A microtone is reported, then rounded to even: an alter of 0.5 becomes 0 and 1.5
            // becomes 2.
            if (alter != Math.Round(alter))
                this.Import.AddUnsupported("Pitch.Microtone");
            note.NoteLetter = letter.Value;
            // A negative octave is clamped to 0.
            note.NoteOctave = (ushort) Math.Max(0, octave);
            // A printed natural is kept only when there is no alteration; otherwise the rounded
            // alter sets the accidental.
            note.Accidental = alter == 0 && accidental?.Value?.Trim() == "natural"
                ? AccidentalSymbol.Natural
                : AccidentalSymbols.FromSemitones((int) Math.Round(alter));
        }

        private void ApplyTies(XmlNote xml, Note note)
        {
            var tied = xml.Notations.SelectMany(n => n.Tied).ToList();
            // Tie elements decide the types when present, and notation tied elements are used only
            // when there are none. The tied list is still kept for placement.
            var types = xml.Tie.Any() ? xml.Tie.Select(t => t.Type) : tied.Select(t => t.Type);
            var list = types.Select(t => t?.Trim().ToLowerInvariant()).ToList();
            // The stop is handled before the start, so a middle note of a tie chain closes the
            // earlier tie and then opens the next one.
            if (list.Contains("stop"))
            {
                var start = this._openTies.Close(note);
                if (start is null)
                    this.Import.AddDetails("Tie", $"No tie start for {note}");
                else
                {
                    this._tiedXml.Remove(start, out var xmlTie);
                    this._part.ApplyTie(start, note, xmlTie?.Placement, xmlTie?.Orientation);
                }
            }
            if (list.Contains("start"))
            {
                this._openTies.Open(note);
                // Null when the start came only from a tie element, so ApplyTie then gets no
                // placement or orientation.
                this._tiedXml[note] = tied.FirstOrDefault(t => t.Type?.Trim().ToLowerInvariant() == "start");
            }
        }

        private void ApplyNotations(Notations n, Mark mark, Note note)
        {
            // Slurs, glissandos and slides all go through the same ApplySlip.
            foreach (var s in n.Slur)
                this._part.ApplySlip(s, note);
            foreach (var s in n.Glissando)
                this._part.ApplySlip(s, note);
            foreach (var s in n.Slide)
                this._part.ApplySlip(s, note);
            foreach (var t in n.Tuplet)
                this._part.ApplyTuplet(t, note);
            // Fermatas and arpeggios mark the whole mark, not the single note.
            foreach (var f in n.Fermata)
                mark.Flags |= f.Type?.Trim().ToLowerInvariant() == "inverted" ? MarkFlag.FermataInverted : MarkFlag.Fermata;
            if (n.Arpeggiate is not null)
                mark.Flags |= MarkFlag.Arpeggiate;
            foreach (var d in n.Dynamics)
                mark.Dynamics |= MusicXmlAnnotations.ToDynamicsFlags(d, this.Import, txt => this.Import.AddUnsupported("Notations.OtherDynamics"));
            foreach (var el in n.Articulations.SelectMany(a => a.Children))
            {
                // Strong accents are told apart by their type attribute: anything except "down",
                // including no attribute, is read as up.
                var name = el.LocalName == "strong-accent"
                    ? (el.GetAttribute("type") == "down" ? "StrongAccentDown" : "StrongAccentUp")
                    : el.LocalName;
                note.Articulation |= MusicXmlAnnotations.ParseEnum<ArticulationSymbol>(this.Import, name);
            }
            foreach (var el in n.Technical.SelectMany(a => a.Children))
            {
                // Fingerings are parsed and counted in the report; every other technical element
                // becomes a flag.
                if (el.LocalName == "fingering")
                {
                    note.Fingering = FingerNumbers.FromString(el.InnerText);
                    this.Import.FingeringCount++;
                }
                else
                    note.Technical |= MusicXmlAnnotations.ParseEnum<TechnicalSymbol>(this.Import, el.LocalName);
            }
            foreach (var el in n.Ornaments.SelectMany(a => a.Children))
                note.Ornaments.Add(new Ornament(MusicXmlAnnotations.ParseEnum<OrnamentType>(this.Import, el.LocalName)));
        }

        /// <summary>A barline: its style at the left, middle or right of the current measure, with repeat dots.</summary>
        public void HandleBarline(Barline barline)
        {
            var measure = this.CurrentMeasure;
            // A missing or unknown location counts as the right barline.
            var location = barline.Location?.Trim().ToLowerInvariant();
            // without a bar-style the barline keeps its style (a regular one at the right)
            var style = location switch { "left" => measure.BarStyleLeft, "middle" => measure.BarStyleMiddle, _ => measure.BarStyleRight };
            // A bar-style replaces the current style, and a repeat adds its bit to whichever style
            // results.
            if (barline.BarStyle is { Value: { } bs })
                style = MusicXmlAnnotations.ParseEnum<MeasureBarStyle>(this.Import, bs);
            if (barline.Repeat is not null)
                style |= MeasureBarStyle.Repeat;
            if (location == "left")
                measure.BarStyleLeft = style;
            else if (location == "middle")
                measure.BarStyleMiddle = style;
            else
                measure.BarStyleRight = style;
            // A barline fermata is only reported; it is not stored.
            if (barline.Fermata.Any())
                this.Import.AddUnsupported("Barline.Fermata");
        }

        /// <summary>A clef change: it applies from the first mark at or after the beat.</summary>
        public void SetClefAtBeat(long beat, MusicClef clef)
        {
            // Only a mark already in the current measure at exactly this beat takes the clef.
            // Otherwise the clef waits for the next mark at or after the beat, and marks already
            // placed later are not changed.
            var mark = this.CurrentMeasure?.Marks.FirstOrDefault(m => m.BeatNumber == beat);
            if (mark is not null)
                mark.Clef = clef;
            else
                this._pendingClefs.Add((beat, clef));
        }

        /// <summary>
        /// Ends the current measure. Its length is the time signature's; a pickup (implicit) measure, or one whose notes
        /// run longer, ends where its notes end on every staff of the part.
        /// </summary>
        public void FinalizeCurrentMeasure(bool implicitMeasure)
        {
            var measure = this.CurrentMeasure;
            var tempo = this._part.ScorePart.GetTempo(measure.BeatNumber);
            // With 24 divisions in 3/4, this gives 24×4×3/4 = 72; in 6/8 it also gives 72. A
            // denominator of 0 is treated as 1.
            var nominal = tempo.Divisions * 4 * tempo.TimeSignature.Numerator / Math.Max((ushort) 1, tempo.TimeSignature.Denominator);
            // Takes the marks of every staff of the part from this measure on, plus the part's
            // current beat, so a measure lasts as long as its longest staff.
            var contentEnd = this._part.GetMarksInRange(new BeatRange(measure.BeatNumber, long.MaxValue))
                .Select(m => m.BeatNumber + m.BeatDuration)
                .Append(this._part.CurrentBeat)
                .Max();
            var content = contentEnd - measure.BeatNumber;
            // A pickup holding one quarter at 24 divisions lasts 24. An implicit measure with no
            // content, or any other measure, lasts at least the nominal length.
            this._measureDuration = implicitMeasure && content > 0 ? content : Math.Max(nominal, content);
        }

        public void FinalizeStaff()
        {
            // Ties that never got a stop are reported before the register closes them.
            if (this._openTies.Voices.Values.Any(v => v.Ties.Any()))
                this.Import.AddDetails("Tie", $"Ties without a stop on staff {this.Staff.Id + 1}");
            this._openTies.FinishAll();
            // Clefs still waiting are reported and never reach a mark.
            if (this._pendingClefs.Any())
                this.Import.AddDetails("Clef", $"Clef change after the last note of staff {this.Staff.Id + 1}");
            // The staff number in the log is 1-based, taken from the staff's id.
            ZContexts.Information(this.Log, "[XML] staff {staff}: {measures} measures from {notes} notes",
                this.Staff.Id + 1, this.Staff.Measures.Count, this._xmlNotes.Count);
        }
    }
}
