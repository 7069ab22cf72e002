/*
 * Converts one MusicXML part into a ScorePart. Convert walks each measure's children in document
 * order and keeps a running beat cursor. Notes go to per-staff converters. Barlines, attributes,
 * directions, harmonies and bookmarks become spans, jumps, key, time and clef changes, and
 * warnings on the shared ScoreImport. After the last measure it closes open endings, sorts and
 * renumbers the spans, and checks voice numbers. The public Apply methods take Note objects that
 * are already placed and find spans by beat and number, so their results depend on CurrentBeat and
 * on the spans created so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veldetro.Core.Sounds.Intervals;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Segmentation;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Time;
using Veldetro.Core.Skills.Chords;
using Veldetro.Core.Xml.MusicXml.Exceptions;
using Veldetro.Core.Xml.MusicXml.Generated;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Utils;
using Note = Veldetro.Core.Songs.Scores.Note;
using Staff = Veldetro.Core.Songs.Scores.Staff;
using ScorePart = Veldetro.Core.Songs.Scores.ScorePart;
using XmlNote = Veldetro.Core.Xml.MusicXml.Generated.Note;
using XmlTime = Veldetro.Core.Xml.MusicXml.Generated.Time;

namespace Veldetro.Core.Xml.MusicXml
{
    /// <summary>
    /// One instance handles one part; the cursor, ending maps, repeat start and segno/coda id lists
    /// are per-instance state that Convert fills while it walks the measures.
    /// </summary>
    public class MusicXmlPartConverter : LogicBase
    {
        private readonly PartPartwise _scorePartwise;
        public readonly MusicXmlScoreConverter ScoreConverter;
        /// <summary>
        /// Maps a normalized ending-number key such as "1,2" to the start beat of an ending whose
        /// stop or discontinue has not been seen yet; forward repeats clear it.
        /// </summary>
        private readonly Dictionary<string, long> _endings = new Dictionary<string, long>();
        /// <summary>
        /// Holds endings whose stop or discontinue arrived before their start, keyed like _endings,
        /// with the stop beat and the stop type, until a start with the same key pairs with them.
        /// </summary>
        private readonly Dictionary<string, Tuple<long, string>> _missingEndings = new Dictionary<string, Tuple<long, string>>();
        /// <summary>
        /// Rebuilt by Convert: zero-based staff index (MusicXML staff number minus one, a note
        /// without a staff counting as staff 1) mapped to that staff's notes across the whole part.
        /// </summary>
        private Dictionary<uint, List<XmlNote>> _staffNotes = new Dictionary<uint, List<XmlNote>>();
        /// <summary>
        /// Staff converters in creation order; GetStaffConverter indexes this list by zero-based
        /// staff number, clamped to its bounds.
        /// </summary>
        private readonly List<MusicXmlStaffConverter> _staves = new List<MusicXmlStaffConverter>();
        /// <summary>
        /// One tempo text span per beat, so a second tempo change at the same beat rewrites the
        /// existing text instead of adding another span.
        /// </summary>
        private Dictionary<long, WordsSpan> _tempoWords = new Dictionary<long, WordsSpan>();
        /// <summary>
        /// Reads and writes the score converter's tempo, so a tempo change in one part is visible
        /// to every part sharing that score converter.
        /// </summary>
        public double Bpm
        {
            get => this.ScoreConverter.Bpm;
            set => this.ScoreConverter.Bpm = value;
        }
        private ScoreImport Import => this.ScoreConverter.Imported;
        /// <summary>
        /// Flattens the marks of every measure of every staff and keeps those whose beat lies in
        /// the range, so marks from all staves are mixed in one list.
        /// </summary>
        public List<Mark> GetMarksInRange(BeatRange range)
        {
            return this._staves.SelectMany(s =>
            {
                return s.Staff.Measures.SelectMany(m =>
                {
                    return m.Marks.Where(ma => range.ContainsBeat(ma));
                });
            }).ToList();
        }
        /// <summary>
        /// Set at the end of Convert; a second call returns the finished ScorePart without walking
        /// the measures again.
        /// </summary>
        private bool _converted;
        /// <summary>
        /// Beat cursor for the measure being read; forward and backup durations are added to it
        /// unchanged, and each measure resets it to the first staff's measure start.
        /// </summary>
        private long _currentBeat;
        /// <summary>
        /// Start beat of the last forward repeat, 0 until one is seen; it is not reset by a
        /// backward repeat, so two backward repeats with no forward between them share the same
        /// start.
        /// </summary>
        private long _repeatFrom;
        /// <summary>
        /// Ids of segnos already placed, used to reject duplicates and to number segnos that have
        /// no id.
        /// </summary>
        private readonly List<string> _segnoIds = new();
        private readonly List<string> _codaIds = new() ;
        /// <summary>
        /// Only stores references; no XML is read until Convert runs.
        /// </summary>
        internal MusicXmlPartConverter(IZContext context, ScorePart scorePart, PartPartwise scorePartwise, MusicXmlScoreConverter scoreConverter, ScorePart lastPart)
            : base(context)
        {
            this._scorePartwise = scorePartwise;
            this.ScoreConverter = scoreConverter;
            this.ScorePart = scorePart;
        }
        public long CurrentBeat
        {
            get => this._currentBeat;
            private set
            {
                // Any step that would move the cursor below zero throws here, which is why
                // SkipBackward clamps before assigning.
                if (value < 0) throw new ArgumentException($"Beat {value} is below zero");
                this._currentBeat = value;
            }
        }
        public long CurrentMeasureIdx { get; private set; }
        public ScorePart ScorePart { get; }
        /// <summary>
        /// Turns a step letter and alter into a spelled note: the natural letter is moved by the
        /// alter in semitones, then among the enharmonic spellings of that pitch the one with the
        /// same letter is taken. For step "B", alter -1, the pitch one semitone below B has a
        /// spelling with letter B, and that spelling is returned. The alter is cast to short, so a
        /// fractional alter such as 0.5 becomes 0.
        /// </summary>
        private static NoteProperName GetNoteValueAlter(string value, decimal? alter = null)
        {
            var keyLetter = NoteNames.ToNoteLetter(value[0]) ?? throw new ArgumentException("Note step '" + value + "' is not a letter");
            var baseName = NoteNames.AddSemitones(NoteLetters.ToNoteName(keyLetter), (short) (alter ?? 0m));
            var names = NoteNames.GetPossibleNoteProperNames(baseName);
            var idx = names.FindIndex(n => NoteProperNames.ToNoteLetter(n) == keyLetter);
            // Reached when no spelling of the shifted pitch keeps the original letter.
            if (idx < 0) throw new SystemException($"{value}+{alter} not found for {baseName} in {String.Join(", ", names)}");
            return names[idx];
        }
        /// <summary>
        /// Adds one chord at the current beat; any exception while parsing root, bass, kind or
        /// degrees is logged and recorded as a warning, so a bad harmony does not stop the part
        /// import.
        /// </summary>
        private void ApplyHarmony(Harmony harmony)
        {
            var kind = harmony.Kind.Value?.ToLower();
            // A missing kind value or the value "other" falls back to the kind's display text,
            // when there is one.
            if (kind is null or "other")
                if (harmony.Kind.Text is not null)
                    kind = harmony.Kind.Text;
            if (string.IsNullOrWhiteSpace(kind))
            {
                this.Import.AddWarning("Harmony", "No kind value for " + harmony);
                return;
            }
            try
            {
                NoteProperName? root = harmony.Root is null
                    ? null
                    : GetNoteValueAlter(harmony.Root.RootStep.Value, harmony.Root.RootAlter?.Value);
                NoteProperName? bass = harmony.Bass is null
                    ? null
                    : GetNoteValueAlter(harmony.Bass.BassStep.Value, harmony.Bass.BassAlter?.Value);
                // The interval is resolved before the root and bass check, so an unknown kind goes
                // to the catch block even when neither root nor bass is present.
                var interval = MusicIntervals.FromName(kind, null);
                // The key in force at the current beat is attached to both the root chord and the
                // bass chord, and both share the same interval.
                var key = this.ScorePart.GetKeySignature(this.CurrentBeat);
                if (root is null && bass is null)
                {
                    this.Import.AddWarning("Harmony", "Neither root nor bass provided");
                    return;
                }

                // Each degree becomes an alteration; the degree type is parsed case-insensitively
                // into HarmonicOp and the degree alter is cast to int, so an unknown type throws
                // into the catch below.
                this.ScoreConverter.Imported.AddChord(this.CurrentBeat, new KeyedHarmony(
                    root is null ? null : new KeyedChord(root.Value, interval, key),
                    bass is null ? null : new KeyedChord(bass.Value, interval, key),
                    harmony.Degree.Select(d => new HarmonicAlteration(d.DegreeValue.Value,
                        Enum.Parse<HarmonicOp>(d.DegreeType.Value, true), (int) d.DegreeAlter.Value)).ToArray()));
            }
            catch (Exception e)
            {
                ZContexts.Error(this.Log, e, "Harmony");
                this.Import.AddWarning("Harmony", "Unable to create interval from " + kind, e);
            }
        }
        /// <summary>
        /// The duration is cast to long, so a fractional duration is truncated toward zero before
        /// it moves the cursor.
        /// </summary>
        private void SkipForward(decimal xmlDuration)
        {
            var duration = (long) xmlDuration;
            this.CurrentBeat += duration;
        }
        /// <summary>
        /// Clamps at zero so the cursor setter does not throw; Convert also clamps the result to
        /// the start of the measure.
        /// </summary>
        private void SkipBackward(decimal xmlDuration)
        {
            var duration = (long) xmlDuration;
            this.CurrentBeat = Math.Max(0, this.CurrentBeat - duration);
        }
        /// <summary>
        /// Stores the new tempo at the current beat plus offset and labels it with a single italic
        /// words span per beat. The text is the returned tempo's Bpm cast to int, so a Bpm of 96.5
        /// is shown as "96bpm".
        /// </summary>
        private ScoreTempo ChangeBpm(double bpm, double? qpb, long offset)
        {
            this.Bpm = bpm;
            var beat = this.CurrentBeat + offset;
            var tempo = this.ScorePart.SetBpm(beat, bpm, qpb);
            // A missing entry and an entry stored as null both lead to a new one-beat words span
            // on staff 1.
            if (!this._tempoWords.TryGetValue(beat, out var text) || text == null)
                text = this._tempoWords[beat] = this.CreateSpan<WordsSpan>(beat, 1u);
            text.Flags |= SpanFlag.Italic;
            this.SetSpanText(text, $"{(int) tempo.Bpm}bpm");
            return tempo;
        }
        /// <summary>
        /// Only adds staves; each new staff's id is the staff count before it is added, so ids run
        /// 0, 1, 2 and line up with the zero-based keys of _staffNotes. A staff with no notes gets
        /// an empty list.
        /// </summary>
        private void EnsureStaffCount(uint numStaves)
        {
            while (this._staves.Count < numStaves)
            {
                var newStaff = this.ScorePart.CreateChildModelId<Staff, long>(this.ScorePart.Staves.Count);
                this.ScorePart.Staves.Add(newStaff);
                this._staves.Add(new MusicXmlStaffConverter(this, newStaff, this._staffNotes.TryGetValue((uint) newStaff.Id, out var notes) ? notes : new()));
            }
        }
        /// <summary>
        /// Ending numbers are split on commas, parsed, stripped of entries that fail to parse,
        /// sorted and re-joined, so "2,1" and "1,2" both become the key "1,2". A start records its
        /// beat and, if a stop with the same key came earlier, closes that ending at once; a stop
        /// or discontinue closes the matching start, or is parked in _missingEndings until one
        /// arrives.
        /// </summary>
        private void HandleEnding(Ending end)
        {
            var keys = end.Number.Split(",").Select(e => MusicXmlAnnotations.TryParseInt(this.Import, e, out var n) ? n : -1).Where(e => e >= 0).ToList();
            keys.Sort();
            var key = string.Join(",", keys);
            var val = end.Type.ToLowerInvariant();
            if (val == "start")
            {
                this._endings[key] = this.CurrentBeat;
                if (this._missingEndings.TryGetValue(key, out var startInfo))
                {
                    this.FinalizeEnding(this.CurrentBeat, startInfo.Item1, startInfo.Item2);
                    this._missingEndings.Remove(key);
                }
            }
            else if (val is "stop" or "discontinue")
            {
                // Remove with out both pairs the stop with its start and frees the key for a later
                // ending with the same numbers.
                if (this._endings.Remove(key, out var startBeat))
                    this.FinalizeEnding(startBeat, this.CurrentBeat, val);
                else
                    this._missingEndings[key] = new(this.CurrentBeat, val);
            }
            else
                this.Import.AddUnsupported("Ending." + val);
        }
        /// <summary>
        /// Builds the ending as a jump span from start to end. Reversed beats are swapped with a
        /// warning, so the duration is never negative. A discontinue ending gets Leading; every
        /// other type, including the null passed when Convert closes endings that are still open,
        /// gets Trailing.
        /// </summary>
        private void FinalizeEnding(long startBeat, long endBeat, string type = null)
        {
            var discontinue = type == "discontinue";
            if (endBeat < startBeat)
            {
                this.Import.AddWarning("Ending",
                    $"End beat {endBeat} is less than the start beat {startBeat}");
                (startBeat, endBeat) = (endBeat, startBeat);
            }

            var span = this.AddJump(JumpType.Ending, startBeat);
            span.BeatDuration = endBeat - startBeat;
            span.Flags |= discontinue ? SpanFlag.Leading : SpanFlag.Trailing;
        }
        /// <summary>
        /// A forward repeat records its beat as the repeat start and drops pending endings. Any
        /// other direction, including a missing one, closes a repeat jump from that start to the
        /// current beat; with no forward repeat the span starts at beat 0.
        /// </summary>
        private void HandleRepeat(Repeat repeat)
        {
            if (repeat.Direction?.ToLowerInvariant() == "forward")
            {
                this._repeatFrom = this.CurrentBeat;
                this._endings.Clear();
            }
            else
            {
                var span = this.AddJump(JumpType.Repeat, this._repeatFrom);
                span.BeatDuration = this.CurrentBeat - this._repeatFrom;
                if (repeat.AfterJump == true)
                    span.Flags |= SpanFlag.AfterJump;

                if (repeat.Times.HasValue)
                    span.Val1 = repeat.Times.Value;
                // Each winged value adds Curved, and the double forms add Double as well; any
                // other value adds nothing.
                var winged = repeat.Winged?.ToLowerInvariant();
                if (winged == "straight")
                    span.Flags |= SpanFlag.Curved;
                if (winged == "curved")
                    span.Flags |= SpanFlag.Curved;
                if (winged == "double-straight")
                    span.Flags |= SpanFlag.Curved | SpanFlag.Double;
                if (winged == "double-curved")
                    span.Flags |= SpanFlag.Curved | SpanFlag.Double;
            }
        }

        /// <summary>
        /// Steps in order: group notes by staff, create enough staves, drop trailing measures
        /// without notes, then read every measure, finalize staves, close endings, sort spans and
        /// check voices. The order matters because staff converters must exist before the first
        /// measure is added.
        /// </summary>
        internal ScorePart Convert()
        {
            if (this._converted)
                return this.ScorePart;
            // A note without a staff element is counted as staff 1, so it lands under key 0.
            this._staffNotes = this._scorePartwise.Measure
                .SelectMany(m => m.Children.Where(c => c is XmlNote).Cast<XmlNote>())
                .GroupBy(n => (n.Staff?.Value ?? 1) - 1)
                .ToDictionary(g => g.Key, g => g.ToList());
            // The staff count is taken from every measure before any measure is read, so staves
            // added later in the score still exist from the first measure.
            this.EnsureStaffCount(this.GetStaffCount());
            // Measures at the end with no note child are cut off; with 10 measures where the last
            // two have only barlines or directions, numTimes ends at 8, and a part with no notes
            // at all reads no measures.
            var numTimes = this._scorePartwise.Measure.Count;

            //remove non-notes from end
            for (var i = numTimes - 1; i >= 0; i--)
            {
                if (this._scorePartwise.Measure[i].Children.Any(c => c is XmlNote))
                    break;
                numTimes = i;
            }
            this.CurrentMeasureIdx = 0;
            while (this.CurrentMeasureIdx < numTimes)
            {
                // The loop reads measures by CurrentMeasureIdx, which the measure-style spans also
                // use as their StartId and StopId.
                var measure = this._scorePartwise.Measure[(int) this.CurrentMeasureIdx];
                //Some measures might use skip forward/skip back to overlap notes
                foreach (var m in this._staves)
                    m.AddMeasure();
                var implicitMeasure = measure.Implicit == true;
                // The cursor restarts at the first staff's new measure beat, so drift left by
                // backup or forward in the previous measure does not carry over; GetStaffCount
                // returns at least 1, so First has a staff.
                this.CurrentBeat = this._staves.First().CurrentMeasure.BeatNumber;
                var measureStart = this.CurrentBeat;
                // Staff of the first note read since the start of the measure or since the last
                // backup; later notes are routed to that staff's converter.
                uint? curStaff = null;
                //Apply non-repeating symbols first
                if (measure.NonControlling == true)
                {
                    foreach (var m in this._staves)
                        m.CurrentMeasure.Flags |= MeasureFlag.NonControlling;
                }

                foreach (var sub in measure.Children)
                {
                    if (sub is XmlNote note)
                    {
                        // Only the first note after a reset sets curStaff; a null staff sends
                        // notes to the first converter, since GetStaffNumber maps 0 to index 0.
                        curStaff ??= note.Staff?.Value;
                        // A note whose own staff differs from curStaff is still given to
                        // curStaff's converter, with its own staff passed zero-based; curStaff 1
                        // and a note on staff 2 pass 1.
                        var (_, songNote) = this
                            .GetStaffConverter(curStaff)!.AddMeasureNote(note, note.Staff is {Value: var v} && v != curStaff ? v - 1 : null);
                        this.CurrentBeat += songNote.AdvanceBeats; //allow addition for chords and backups
                    }
                    else if (sub is Barline barline)
                    {
                        // Every staff handles the barline first, then the part-wide repeat,
                        // ending, segno and coda are placed at the current beat.
                        foreach (var m in this._staves)
                            m.HandleBarline(barline);
                        if (barline.Repeat is not null)
                            this.HandleRepeat(barline.Repeat);
                        if (barline.Ending is not null)
                            this.HandleEnding(barline.Ending);
                        if (barline.Segno is not null)
                            this.ApplySegno(barline.Segno, segnoId: barline.SegnoAttribute);
                        if (barline.Coda is not null)
                            this.ApplyCoda(barline.Coda, codaId: barline.CodaAttribute);
                        if (barline.WavyLine is not null)
                            this.Import.AddUnsupported("Measure.Barline.WavyLine");
                        if (barline.Footnote is not null)
                            this.Import.AddUnsupported("Footnote");
                    }
                    else if (sub is Attributes attrs)
                    {
                        // Attributes apply at the current beat; the continue changes nothing, as
                        // no code follows the if chain inside the loop.
                        this.SetAttributes(attrs);
                        continue;
                    }
                    else if (sub is Direction direction)
                    {
                        // Set when a direction type changed the tempo; only a metronome does so in
                        // ApplyDirectionType.
                        var addedDirectionType = false;
                        // The offset is cast to long, so a fractional offset is truncated; it is
                        // added to the cursor by each handler, not stored in it.
                        var offset = direction.Offset is null ? 0 : (long) direction.Offset.Value;
                        foreach (var d in direction.DirectionType)
                            addedDirectionType = this.ApplyDirectionType(direction, d, offset) || addedDirectionType;
                        // A sound tempo is only used when no metronome set one; it is cast to
                        // ushort, so 92.5 becomes 92.
                        if (!addedDirectionType)
                            if (direction.Sound?.Tempo.HasValue == true)
                                this.ChangeBpm((ushort) direction.Sound.Tempo.Value, null, offset);
                    }
                    else if (sub is Print print)
                    {
                        // Page and system breaks become flags on each staff's current measure.
                        if (print.NewPage == true)
                            foreach (var m in this._staves)
                                if (m.CurrentMeasure is not null)
                                    m.CurrentMeasure.Flags |= MeasureFlag.NewPage;
                        if (print.NewSystem == true)
                            foreach (var m in this._staves)
                                if (m.CurrentMeasure != null)
                                    m.CurrentMeasure.Flags |= MeasureFlag.NewLine;
                    }
                    else if (sub is Backup backup)
                    {
                        // Backup moves the cursor back so the next notes overlap earlier ones in
                        // the same measure.
                        this.SkipBackward(backup.Duration.Value);
                        //Might have to move the current measure back if skipping backward goes before the current measure start
                        if (this.CurrentBeat < measureStart)
                            this.CurrentBeat = measureStart;
                        curStaff = null; //need to reassign staff for next notes
                    }
                    else if (sub is Forward forward)
                    {
                        // Forward is not clamped, so a long forward can move the cursor past the
                        // measure end until the next measure resets it.
                        this.SkipForward(forward.Duration.Value);
                    }
                    else if (sub is FiguredBass figuredBass)
                    {
                        this.Import.AddUnsupported("FiguredBass");
                    }
                    else if (sub is Sound sound)
                    {
                        // Sound elements at measure level are ignored here; only a sound inside a
                        // direction can set the tempo.
                        continue;
                    }
                    else if (sub is Harmony harmony)
                    {
                        this.ApplyHarmony(harmony);
                    }
                    else if (sub is Bookmark bookmark)
                    {
                        // The bookmark name is used when present, otherwise its id, as a section
                        // heading at the current beat.
                        var name = bookmark.Name ?? bookmark.Id;
                        if (!string.IsNullOrWhiteSpace(name))
                        {
                            this.ApplySongSectionHeading(name);
                        }
                    }
                    else
                        throw new ParseMusicXmlException(this.Context, sub.GetType().Name);
                }

                // Each staff closes its measure; the implicit flag from the XML is passed on so
                // the staff converter can treat pickup measures differently.
                foreach (var m in this._staves)
                    m.FinalizeCurrentMeasure(implicitMeasure);

                this.CurrentMeasureIdx++;
            }
            // Staves are finalized once, after every measure has been read.
            foreach (var m in this._staves)
                m.FinalizeStaff();
            // Endings that were started but never stopped run to the final cursor position and get
            // Trailing since no type is passed; stops with no start are only reported.
            foreach (var endStart in this._endings.Values)
                this.FinalizeEnding(endStart, this.CurrentBeat);
            this._endings.Clear();
            //handle trailing endings without a start
            if (this._missingEndings.Any())
                this.Import.AddWarning("Ending", "No start-beat for " + String.Join(", ", this._missingEndings.Keys));

            //Make sure spans are sorted
            this.ScorePart.Spans.Sort((a, b) => a.BeatNumber.CompareTo(b.BeatNumber));
            // rename id to order
            for (int i = 0; i < this.ScorePart.Spans.Count; i++)
            {
                // Ids are reassigned to match the sorted order, so a span's id is its position by
                // beat; List.Sort is not stable, so spans on the same beat may be in any order.
                this.ScorePart.Spans[i].Id = i;
                // A span that starts after the part's total duration aborts the import with an
                // exception.
                if (this.ScorePart.Spans[i].BeatNumber > this.ScorePart.BeatDuration)
                    throw new ArgumentException($"Beat {this.ScorePart.Spans[i]} > {this.ScorePart.BeatDuration}");
            }
            //check for errors and notify user
            var voiceNums = this.ScorePart.Staves.SelectMany(s => s.Measures).SelectMany(m => m.Marks).Select(m => m.Voice).Distinct().ToList();
            if (voiceNums.Contains(0))
                this.Import.AddWarning("Voices", "Voice 0 is invalid");
            if (!voiceNums.Contains(1) && (voiceNums.Contains(2) || voiceNums.Contains(3) || voiceNums.Contains(4)))
                this.Import.AddWarning("Voices", "Voice 1 (RH) is missing");
            if (!voiceNums.Contains(5) && (voiceNums.Contains(6) || voiceNums.Contains(7) || voiceNums.Contains(8)))
                this.Import.AddWarning("Voices", "Voice 5 (LH) is missing");
            if (voiceNums.Any(v => v > 8))
                this.Import.AddWarning("Voices", "Max voice number is 8");
            // The import is finalized before the converted flag is set, so a throw during
            // finalization lets a later call run Convert again.
            this.ScorePart.FinalizeImport(this.Import);
            this._converted = true;
            return this.ScorePart;
        }
        /// <summary>
        /// A null staff number becomes 0, which is clamped to the first converter.
        /// </summary>
        private MusicXmlStaffConverter GetStaffConverter(uint? n) =>
            this._staves[this.GetStaffNumber((int) (n ?? 0))];
        /// <summary>
        /// Converts a one-based staff number to a zero-based index clamped to the existing staves;
        /// with 3 staves, 5 gives 2 and 0 or -1 give 0.
        /// </summary>
        private int GetStaffNumber(int num) =>
            Math.Max(0, Math.Min(this._staves.Count - 1, num - 1));
        /// <summary>
        /// Stores the text on the span and adds a truncation warning when the span reports that the
        /// text did not fit.
        /// </summary>
        private void SetSpanText(ScorePartSpan span, string text)
        {
            if (!span.SetSpanText(text))
                this.Import.AddWarning("Text", "Text will be truncated");
        }
        /// <summary>
        /// Returns the last span of type TS whose Number equals num, a null num matching only spans
        /// with no number, and which passes the optional predicate.
        /// </summary>
        private TS? GetSpanNumber<TS>(uint? num, Func<TS, bool> predicate = null)
            where TS : ScorePartSpan
        {
#pragma warning disable 8631 //not recognizing TS on spans; SpanNumber<TS>() would prevent default TS
            return this.ScorePart.Spans.LastOrDefault(s =>
                s is TS p && Nullable<uint>.Equals(p.Number, num) && (predicate?.Invoke(p) ?? true)) as TS;
#pragma warning restore 8631
        }
        /// <summary>
        /// Returns the last span of type TS tied to exactly one staff, that staff being staffId;
        /// spans across several staves or none are skipped.
        /// </summary>
        private TS? GetSpanStaff<TS>(long staffId, Func<TS, bool> predicate = null)
            where TS : ScorePartSpan
        {
            return this.ScorePart.Spans.LastOrDefault(s =>
                s is TS p && p.StaffIds.Count == 1 && p.StaffIds[0] == staffId &&
                (predicate?.Invoke(p) ?? true)) as TS;
        }

        /// <summary>
        /// Finds an open span and stretches it to toBeat, trying three searches in turn: same
        /// number starting at or before toBeat; when num is null, any TS starting at or before
        /// toBeat; then any TS not yet stopped, whatever its beat or number. For a span at 480
        /// stopped at 960 the duration is 480.
        /// </summary>
        private TS? ExtendSpanNumber<TS>(long toBeat, uint? num, Func<TS, bool> predicate = null)
            where TS : ScorePartSpan
        {
            bool p(TS s) => s.BeatNumber <= toBeat && (predicate?.Invoke(s) ?? true);

            var span = this.GetSpanNumber<TS>(num, p);
            if (span == null && num is null /* some conductors omit the type start (like stop for wedge) */)
                span = this.ScorePart.Spans.LastOrDefault(s => s is TS ts && p(ts)) as TS;
            span ??= this.ScorePart.Spans.LastOrDefault(s =>
                s is TS ts && !s.Flags.HasFlag(SpanFlag.Stop) && (predicate?.Invoke(ts) ?? true)) as TS;
            // A span found by the last search may start after toBeat; the two beats are swapped so
            // the span at 960 stopped at 480 ends up starting at 480 with duration 480.
            if (span?.BeatNumber > toBeat)
            {
                this.Import.AddDetails(span.TypeName!, "Invalid durations; inverted");
                (toBeat, span!.BeatNumber) = (span.BeatNumber, toBeat);
            }

            if (span is not null)
                span.BeatDuration = toBeat - span.BeatNumber;
            return span;
        }
        /// <summary>
        /// Start, change, resume and sostenuto each open a new pedal span at the cursor plus
        /// offset; stop closes the matching one, continue and discontinue only stretch it, and
        /// other types are warned about. A chunk is added at the pedal beat in every case.
        /// </summary>
        private void ApplyPedal(Pedal p, long offset, Direction dir)
        {
            this.Import.AddChunk(this.CurrentBeat + offset);
            var type = p.Type.ToLowerInvariant();
            switch (type)
            {
                case "start" or "change" or "resume" or "sostenuto":
                    var pedalSpan = this.CreateSpan<PedalSpan>(this.CurrentBeat + offset, dir, p);
                    pedalSpan.Number = p.Number;
                    // A pedal without a line is drawn as a symbol, and sign adds the symbol even
                    // when a line is present.
                    if (p.Line == true) pedalSpan.Flags |= SpanFlag.Line;
                    else pedalSpan.Flags |= SpanFlag.Symbol;
                    if (p.Sign == true || !pedalSpan.Flags.HasFlag(SpanFlag.Line))
                        pedalSpan.Flags |= SpanFlag.Symbol;
                    if (p.Abbreviated == true)
                        pedalSpan.Flags |= SpanFlag.Abbreviated;
                    if (type == "sostenuto")
                        pedalSpan.Flags |= SpanFlag.Sostenuto;
                    if (type == "start")
                        pedalSpan.Flags |= SpanFlag.Start;
                    if (type == "resume")
                        pedalSpan.Flags |= SpanFlag.Resume;
                    if (type == "change")
                        pedalSpan.Flags |= SpanFlag.Change;
                    break;
                // The stop extends the matching open pedal to this beat before it is marked as
                // stopped.
                case "stop":
                    var stopSpan = this.ExtendSpanNumber<PedalSpan>(this.CurrentBeat + offset, p.Number);
                    if (stopSpan != null)
                    {
                        stopSpan.Flags |= SpanFlag.Stop;
                        // A stop on the same beat as its start leaves duration 0, which is shown
                        // as a symbol instead of a line.
                        if (stopSpan?.BeatDuration == 0) //invalid; stop and start at same time
                            stopSpan.Flags |= SpanFlag.Symbol;
                    }
                    break;
                case "continue" or "discontinue":
                {
                    var span = this.ExtendSpanNumber<PedalSpan>(this.CurrentBeat + offset, p.Number);
                    if (span is null)
                        this.Import.AddWarning("Pedal", $"{p.Number} does not exist");
                    break;
                }

                default:
                    this.Import.AddWarning("Pedal", $"'{type}' is invalid");
                    break;
            }
        }
        /// <summary>
        /// Only above and below must match the span's flags; null or any other placement matches
        /// every span.
        /// </summary>
        private bool SpanPlacementMatch(ScorePartSpan s, string p)
        {
            return p switch
            {
                "above" => s.Flags.HasFlag(SpanFlag.Above),
                "below" => s.Flags.HasFlag(SpanFlag.Below),
                _ => true
            };
        }
        /// <summary>
        /// The span must be on the direction's staff, converted to zero-based, before the placement
        /// is compared.
        /// </summary>
        private bool SpanDirectionMatch(ScorePartSpan s, Direction d)
        {
            if (s.IsSameStaff(d.Staff != null ? (ushort?) (d.Staff.Value - 1) : null))
            {
                var placement = d.Placement?.ToLowerInvariant();
                return this.SpanPlacementMatch(s, placement);
            }
            return false;
        }
        /// <summary>
        /// Reuses the last span of type TS that starts exactly on the beat, on the same staff and
        /// with matching placement; otherwise creates one. This is how a dynamic mark and a wedge
        /// at the same beat share one DynamicsSpan.
        /// </summary>
        private TS EnsureSpan<TS>(long beat, Direction d, IScoreSpanXml? xml, Func<TS, bool> predicate = null)
            where TS : ScorePartSpan, new()
        {
            //Dynamics need to completely overlap in terms of beats
            bool p(TS s) => s.BeatNumber == beat && this.SpanDirectionMatch(s, d) && (predicate?.Invoke(s) ?? true);
            return this.ScorePart.Spans.LastOrDefault(s => s is TS ts && p(ts)) as TS ??
                this.CreateSpan<TS>(beat, d, xml);
        }
        /// <summary>
        /// The dynamics flags come from the XML; any text produced while parsing them is stored on
        /// the same span.
        /// </summary>
        private void ApplyDynamics(Dynamics d, long offset, Direction dir)
        {
            var dynamics = this.EnsureSpan<DynamicsSpan>(this.CurrentBeat + offset, dir, d);
            dynamics.Dynamics = MusicXmlAnnotations.ToDynamicsFlags(d, this.Import, txt => this.SetSpanText(dynamics, txt));
        }
        /// <summary>
        /// Crescendo and diminuendo mark a shared dynamics span as a hairpin start; continue and
        /// stop only stretch existing hairpins found by number, and stop also marks it stopped.
        /// </summary>
        private void ApplyWedge(Wedge w, long offset, Direction dir)
        {
            var type = w.Type.ToLowerInvariant();
            if (type is "crescendo" or "diminuendo")
            {
                var wedge = this.EnsureSpan<DynamicsSpan>(this.CurrentBeat + offset, dir, w);
                wedge.Flags |= (type == "diminuendo") ? SpanFlag.Dim : SpanFlag.Cres;
                wedge.Number = w.Number;
            }
            else if (type is "continue" or "stop")
            {
                var span = this.ExtendSpanNumber<DynamicsSpan>(this.CurrentBeat + offset, w.Number, ds => ds.IsHairpin);
                if (span == null)
                    this.Import.AddDetails("Wedge", $"{type} '{w.Number}' does not exist");
                else if (type == "stop")
                    span.Flags |= SpanFlag.Stop;
            }
            else
                this.Import.AddWarning("Wedge", $"'{type}' is invalid");
        }
        /// <summary>
        /// Up and down open a new octave span, up flagged Cres and down Dim, with the size in Val1
        /// when given; stop and continue stretch the one with the same number.
        /// </summary>
        private void ApplyOctaveShift(OctaveShift o, long offset, Direction dir)
        {
            this.Import.AddChunk(this.CurrentBeat + offset);
            var type = o.Type.ToLowerInvariant();
            if (type == "up" || type == "down")
            {
                var span = this.CreateSpan<OctaveSpan>(this.CurrentBeat + offset, dir, o);
                span.Val1 = o.Size is null ? null : o.Size.Value;
                span.Number = o.Number;
                span.Flags |= type == "up" ? SpanFlag.Cres : SpanFlag.Dim;
            }
            else if (type is "stop" or "continue")
            {
                var span = this.ExtendSpanNumber<OctaveSpan>(this.CurrentBeat + offset, o.Number);
                if (span is null)
                    this.Import.AddWarning("Octave", $"{o.Number} does not exist");
                else if (type == "stop")
                    span.Flags |= SpanFlag.Stop;
            }
            else
                this.Import.AddWarning("OctaveShift", $"'{type}' is invalid");
        }
        /// <summary>
        /// Finds the last tuplet on the note's staff that starts on the note's beat or contains it.
        /// </summary>
        private TupletSpan? GetTuplet(Note note)
        {
            return this.GetSpanStaff<TupletSpan>(note.MarkMeasureStaffId, ts => ts.BeatNumber == note.BeatNumber || ts.ContainsBeatNumber(note.BeatNumber));
        }
        /// <summary>
        /// Adds the ratio from a note's time-modification to the tuplet around it. A normal type,
        /// when present, replaces the note's own fragment and dots. Actual and Normal are only
        /// filled while empty, so the first note to report them wins.
        /// </summary>
        public void ApplyTimeModification(TimeModification tm, Note note)
        {
            var tuplet = this.GetTuplet(note);
            // A time modification with no tuplet span around the note is ignored.
            if (tuplet is null) return; //something else was bracketed
            var frag = note.BeatFragment;
            var dotCount = note.DotCount;
            if (!string.IsNullOrWhiteSpace(tm.NormalType?.Value))
            {
                frag = MusicXmlAnnotations.GetBeatFragment(this.Import, tm.NormalType.Value);
                dotCount = (byte) tm.NormalDot.Count;
            }

            if (tuplet.Actual == null)
                tuplet.Actual = new(frag, dotCount, (ushort) tm.ActualNotes.Value);
            if (tuplet.Normal == null)
                tuplet.Normal = new(frag, dotCount, (ushort) tm.NormalNotes.Value);
        }
        /// <summary>
        /// Creates one lyric span on the note and copies number, font, placement, syllabic, extend,
        /// elision, section name and time-only data onto its flags and fields.
        /// </summary>
        public void ApplyLyrics(Lyric l, Note note)
        {
            var span = this.CreateSpan<LyricSpan>(note);
            // A lyric number that is not an unsigned integer leaves the span without a number.
            if (l.Number != null && uint.TryParse(l.Number!, out var num))
                span.Number = num;
            span.Flags |= this.GetFontFlags(l.Text, span.Flags);
            span.Flags |= this.GetPlacementFlag(l.Placement);
            if (l.Laughing != null) span.Flags |= SpanFlag.Laughing;
            if (l.Humming != null) span.Flags |= SpanFlag.Humming;
            if (l.PrintObject == false) span.Flags |= SpanFlag.Hide;
            if (l.Syllabic != null)
            {
                var s = l.Syllabic.Value.ToLowerInvariant();
                if (s == "begin") span.Flags |= SpanFlag.Begin;
                else if (s == "middle") span.Flags |= SpanFlag.Middle;
                else if (s == "end") span.Flags |= SpanFlag.End;
                else if (s != "single") this.Import.AddUnsupported("Lyric.Syllabic." + s);
            }
            if (l.Extend != null)
            {
                var c = l.Extend.Type?.ToLowerInvariant();
                // An extend with no type counts as a start.
                if (c == "start" || c == null) span.Flags |= SpanFlag.Start;
                else if (c == "stop") span.Flags |= SpanFlag.Stop;
                else if (c == "continue") span.Flags |= SpanFlag.Resume;
                else this.Import.AddUnsupported("Lyric.Extend." + c);
            }

            if (l.Elision != null)
            {
                // The elision text is used when present, otherwise its SMuFL glyph name; only the
                // first character is stored.
                var el = string.IsNullOrWhiteSpace(l.Elision.Value) ? l.Elision.Smufl : l.Elision.Value;
                if (!string.IsNullOrWhiteSpace(el))
                {
                    span.Elision = el.ToCharArray()[0];
                    if (el.Length > 1)
                        this.Import.AddWarning("Elision", $"'{el}' is not a character");
                }
            }
            if (l.Name != null)
            {
                // The lyric name is matched to a song section case-insensitively; unknown names
                // are only logged.
                if (Enum.TryParse<SongSection>(l.Name, true, out var section))
                    span.Section = section;
                else
                    ZContexts.Information(this.Log, "[LYRIC] unknown name type {name}", l.Name);
            }
            // Each comma-separated entry must be a single digit; they are combined with the first
            // entry in the ones place, so "1,2,3" gives 1 + 20 + 300 = 321 in Val2. Entries that
            // fail are reported and do not advance the place.
            if (l.TimeOnly != null)
            {
                var timeOnly = l.TimeOnly.Split(",").ToList();

                uint timeOffsetMilli = 0, scale = 1;
                foreach (var str in timeOnly)
                {
                    if (!uint.TryParse(str, out var v) || v >= 10)
                        this.Import.AddUnsupported("Lyric.TimeOnly." + str);
                    else
                    {
                        timeOffsetMilli += scale * v;
                        scale *= 10;
                    }
                }
                span.Val2 = timeOffsetMilli;
            }
            // A missing text value is stored as an empty string.
            this.SetSpanText(span, l.Text.Value ?? "");
        }
        /// <summary>
        /// Start reuses a tuplet that already covers the first note, otherwise creates one over the
        /// given notes, then sets number, bracket, display flags and ratios. Stop stretches the
        /// open tuplet with that number to the first note's beat and records that note as its stop.
        /// </summary>
        public void ApplyTuplet(Veldetro.Core.Xml.MusicXml.Generated.Tuplet tuplet, params Note[] notes)
        {
            var type = tuplet.Type.ToLowerInvariant();
            if (type == "start")
            {
                var span = this.GetTuplet(notes.First()) ?? this.CreateSpan<TupletSpan>(notes);
                span.Number = tuplet.Number;
                if (tuplet.Bracket == true)
                    span.Flags |= SpanFlag.Bracket;
                if (tuplet.ShowType != null)
                {
                    var showType = tuplet.ShowType.ToLowerInvariant();
                    if (showType == "actual") span.Flags |= SpanFlag.ShowTypeActual;
                    else if (showType == "both") span.Flags |= SpanFlag.ShowTypeActual | SpanFlag.ShowTypeNormal;
                    else if (showType != "none") this.Import.AddUnsupported("Tuplet.ShowType." + showType);
                }
                if (tuplet.ShowNumber != null)
                {
                    var showNum = tuplet.ShowNumber.ToLowerInvariant();
                    if (showNum == "actual") span.Flags |= SpanFlag.ShowNumActual;
                    else if (showNum == "both") span.Flags |= SpanFlag.ShowNumActual | SpanFlag.ShowNumNormal;
                    else if (showNum != "none") this.Import.AddUnsupported("Tuplet.ShowNumber." + showNum);
                }
                // Ratios are only filled while empty, so values already set by another source are
                // kept.
                if (span.Actual == null)
                    span.Actual = MusicXmlAnnotations.GetTupletNormalActualBeats(this.Import, tuplet.TupletActual);
                if (span.Normal == null)
                    span.Normal = MusicXmlAnnotations.GetTupletNormalActualBeats(this.Import, tuplet.TupletNormal);
            }
            else if (type == "stop")
            {
                var span = this.ExtendSpanNumber<TupletSpan>(notes.First().BeatNumber, tuplet.Number);
                if (span is null)
                    this.Import.AddWarning("Tuplet", $"{tuplet.Number} does not exist");
                else
                {
                    span.StopId = notes.First().GetScoreUuid();
                    span.Flags |= SpanFlag.Stop;
                }
            }
            else this.Import.AddUnsupported("Tuplet." + type);
        }
        /// <summary>
        /// Maps above or over to Above and below or under to Below; null gives None with no report,
        /// and any other non-blank value is reported as unsupported.
        /// </summary>
        private SpanFlag GetPlacementFlag(string p)
        {
            if (p == null) return SpanFlag.None;
            p = p.ToLowerInvariant();
            if (p is "above" or "over") return SpanFlag.Above;
            if (p is "below" or "under") return SpanFlag.Below;
            if (!string.IsNullOrWhiteSpace(p))
                this.Import.AddUnsupported("Placement." + p);
            return SpanFlag.None;
        }
        /// <summary>
        /// Above or over yields Down and below or under yields Up; blank yields None without a
        /// report.
        /// </summary>
        private SpanFlag GetOrientationFlag(string orientation)
        {
            var or = orientation?.ToLowerInvariant();

            if (or is "above" or "over") return SpanFlag.Down;
            if (or is "below" or "under") return SpanFlag.Up;
            if (!string.IsNullOrWhiteSpace(or))
                this.Import.AddUnsupported("Tie.Orientation." + or);
            return SpanFlag.None;
        }

        /// <summary>
        /// Creates a slip span over the notes on the first note's voice and copies type, number,
        /// color and line type; orientation and placement are read only when the XML element
        /// carries them.
        /// </summary>
        private SlipSpan CreateSlip(ISlipXml s, SlipType slipType, params Note[] notes)
        {
            var span = this.CreateSpan<SlipSpan>(notes);
            span.Voice = notes.First().Voice;
            span.Slip = slipType;
            span.Number = s.Number;
            span.Color = s.Color;
            if (s.LineType != null)
                span.Flags |= MusicXmlAnnotations.ParseEnum<SpanFlag>(this.Import, s.LineType);
            if (s is ITieSlurXml ts)
            {
                span.Flags |= this.GetOrientationFlag(ts.Orientation);
                span.Flags |= this.GetPlacementFlag(ts.Placement);
            }
            return span;
        }

        /// <summary>
        /// Creates a tie from start to stop. When no orientation is given, the stem decides: with
        /// stem down the tie goes Up only for the first note of a chord of two or more notes, else
        /// Down; with stem up it goes Down only for the last note of such a chord, else Up.
        /// </summary>
        public void ApplyTie(Note start, Note stop, string placement, string orientation)
        {
            var span = this.CreateSpan<SlipSpan>(start);
            span.Voice = start.Voice;
            span.Slip = SlipType.Tie;
            span.Flags |= this.GetOrientationFlag(orientation);
            if (String.IsNullOrWhiteSpace(orientation))
            {
                if (start.Flags.HasFlag(NoteFlag.StemDown))
                {
                    if (start.Mark.Notes.Count > 1 && start == start.Mark.Notes.First())
                        span.Flags |= SpanFlag.Up;
                    else
                        span.Flags |= SpanFlag.Down;
                }
                else
                {
                    if (start.Mark.Notes.Count > 1 && start == start.Mark.Notes.Last())
                        span.Flags |= SpanFlag.Down;
                    else
                        span.Flags |= SpanFlag.Up;
                }
            }
            span.Flags |= this.GetPlacementFlag(placement);
            // Duration is the beat distance between the tied notes and the stop note's id is kept,
            // so the tie ends on that note.
            span.BeatDuration = stop.BeatNumber - start.BeatNumber;
            span.StopId = stop.GetScoreUuid();
        }

        /// <summary>
        /// Handles slurs and other slips except ties, which throw; the slip type comes from the XML
        /// element's type name. Start creates a span; stop and continue stretch the open span of
        /// the same slip type and number.
        /// </summary>
        public void ApplySlip(ISlipXml s, params Note[] notes)
        {
            var type = s.Type.ToLowerInvariant();
            var slipType = s.GetType().Name.ToLowerInvariant() == "tied" ? SlipType.Tie :
                MusicXmlAnnotations.ParseEnum<SlipType>(this.Import, s.GetType().Name);
            if (slipType == SlipType.Tie) throw new SystemException("Use ApplyTie");
            if (type is "start")
                this.CreateSlip(s, slipType, notes).Flags |= SpanFlag.Start;
            else if (type is "stop" or "continue")
            {
                var span = this.ExtendSpanNumber<SlipSpan>(notes.First().BeatNumber, s.Number, tss => tss.Slip == slipType);
                //some files have two slur stops with continue missing; importer needs to be resilient
                if (span != null && type == "stop")
                {
                    span.Flags |= SpanFlag.Stop;
                    // With one stop note its id is stored as the stop.
                    if (notes.Length == 1) //single note stop; next one is not inclusive
                        span.StopId = notes.First().GetScoreUuid();
                }
            }
            else
                this.Import.AddUnsupported("Tuplet." + s.GetType().Name + "." + type);
        }
        private long GetFontSize(string fs)
        {
            return WordsSpan.GetFontSize(fs);
        }
        /// <summary>
        /// ORs font flags into the flags passed in; a positive overline, underline or line-through
        /// count turns its flag on.
        /// </summary>
        private SpanFlag GetFontFlags(IScoreFontXml xml, SpanFlag flags = SpanFlag.None)
        {
            if (xml.FontWeight?.ToLowerInvariant() == "bold")
                flags |= SpanFlag.Above; //awkward hack
            if (xml.FontStyle?.ToLowerInvariant() == "italic")
                flags |= SpanFlag.Italic;
            if ((xml.Overline ?? 0) > 0u)
                flags |= SpanFlag.Overline;
            if ((xml.Underline ?? 0) > 0u)
                flags |= SpanFlag.Underline;
            if ((xml.LineThrough ?? 0) > 0u)
                flags |= SpanFlag.LineThrough;
            return flags;
        }
        /// <summary>
        /// Creates a words span at the beat on the direction's staff, with text, font size in Val1
        /// and font flags.
        /// </summary>
        private WordsSpan CreateWordsSpan(long beat, Direction d, IScoreFontXml xml, string text, SpanFlag flags = SpanFlag.None)
        {
            var span = this.CreateSpan<WordsSpan>(beat, d, (IScoreSpanXml) xml);
            this.SetSpanText(span, text);
            span.Val1 = this.GetFontSize(xml.FontSize?.ToLowerInvariant());
            span.Flags |= this.GetFontFlags(xml, flags);
            return span;
        }
        /// <summary>
        /// Applies each child of a direction type in order, then its metronome, pedal, dynamics,
        /// octave shift and wedge; other known elements are only reported. Returns true only when a
        /// metronome changed the tempo.
        /// </summary>
        private bool ApplyDirectionType(Direction d, DirectionType dt, long offset)
        {
            var changed = false;
            foreach (var type in dt.Children)
            {
                if (type is Segno segno)
                    this.ApplySegno(segno, offset);
                else if (type is Coda coda)
                    this.ApplyCoda(coda, offset);
                else if (type is Rehearsal r)
                    this.ApplySongSectionHeading(r.Value, offset);
                else if (type is Words w)
                {
                    // Words are tried as a section heading first, then as jump text; only text
                    // that is neither becomes a plain words span.
                    if (!string.IsNullOrWhiteSpace(w.Value) &&
                        !this.TryApplySongSectionHeading(w.Value, offset) &&
                        !this.ApplySegnoCodaText(w.Value, offset))
                        this.CreateWordsSpan(this.CurrentBeat + offset, d, w, w.Value);
                }
                else if (type is Symbol symbol)
                    this.CreateWordsSpan(this.CurrentBeat + offset, d, symbol, symbol.Value, SpanFlag.Symbol);
                else
                    this.Import.AddUnsupported("Direction." + type.GetType().Name);
            }
            if (dt.Metronome is { } m)
            {
                // The tempo already in force at the cursor is passed in, so a metronome relative
                // to it can be resolved.
                var tempo = BeatToTime.GetTempoAtBeatNumber(this.ScorePart, this.CurrentBeat);
                var (bpm, qpb) = MetronomeMath.GetTempo(m, tempo.Bpm, tempo.Qpb);
                this.ChangeBpm(bpm, qpb, offset);
                changed = true;
            }
            if (dt.Pedal is { } p)
                this.ApplyPedal(p, offset, d);
            foreach (var dyn in dt.Dynamics)
                this.ApplyDynamics(dyn, offset, d);
            if (dt.OctaveShift is { } os)
                this.ApplyOctaveShift(os, offset, d);
            if (dt.Wedge is { } wedge)
                this.ApplyWedge(wedge, offset, d);

            if (dt.Dashes is { })
                this.Import.AddUnsupported("Direction.Dashes");
            if (dt.Bracket is { })
                this.Import.AddUnsupported("Direction.Bracket");
            if (dt.HarpPedals is { })  //harp pedal positions
                this.Import.AddUnsupported("Direction.HarpPedals");
            if (dt.Damp is { })
                this.Import.AddUnsupported("Direction.Damp");
            if (dt.DampAll is { })
                this.Import.AddUnsupported("Direction.DampAll");
            if (dt.Eyeglasses is { })
                this.Import.AddUnsupported("Direction.Eyeglasses");
            if (dt.StringMute is { })
                this.Import.AddUnsupported("Direction.StringMute");
            if (dt.Scordatura is { })
                this.Import.AddUnsupported("Direction.Scordatura");
            if (dt.Image is { })
                this.Import.AddUnsupported("Direction.Image");
            if (dt.PrincipalVoice is { })
                this.Import.AddUnsupported("Direction.PrincipalVoice");
            if (dt.Percussion.Any())
                this.Import.AddUnsupported("Direction.Percussion");
            if (dt.AccordionRegistration is { })
                this.Import.AddUnsupported("Direction.AccordionRegistration");
            if (dt.StaffDivide is { }) //used for cross staving
                this.Import.AddUnsupported("Direction.StaffDivide");
            if (dt.OtherDirection is { })
                this.Import.AddUnsupported("Direction.OtherDirection");

            return changed;
        }
        /// <summary>
        /// A coda without an id gets the next count as its id, so two unnamed codas become "1" and
        /// "2"; a repeated id is warned about and no jump is added.
        /// </summary>
        private void ApplyCoda(Coda coda, long offset = 0, string? codaId = null)
        {
            codaId ??= (this._codaIds.Count + 1).ToString();
            if (this._codaIds.Contains(codaId))
            { //somehow examples have repeat numbers that are supposed to be unique
                this.Import.AddWarning("Coda", "More than one with the same ID");
                return;
            }
            this._codaIds.Add(codaId);
            this.AddJump(JumpType.Coda, this.CurrentBeat + offset).StartId = codaId;
        }
        /// <summary>
        /// Same rule as ApplyCoda: unnamed segnos are numbered by count and a repeated id adds no
        /// jump.
        /// </summary>
        private void ApplySegno(Segno segno, long offset = 0, string? segnoId = null)
        {
            //MusicXML will round trip data if Id's aren't valid, which is fine for us... but breaks the DTD
            segnoId ??= (this._segnoIds.Count + 1).ToString();
            if (this._segnoIds.Contains(segnoId))
            { //somehow examples have repeat numbers that are supposed to be unique
                this.Import.AddWarning("Segno", "More than one with the same ID");
                return;
            }
            this._segnoIds.Add(segnoId);
            this.AddJump(JumpType.Segno, this.CurrentBeat + offset).StartId = segnoId;

        }
        /// <summary>
        /// Text such as "Chorus:50" is split on ':'; the first part must match a SongSection name
        /// exactly and the second, when it parses as int, becomes a transpose via Bips.FromPercent.
        /// Numeric first parts are refused because Enum.TryParse accepts numbers. On success the
        /// section and its heading are added.
        /// </summary>
        private bool TryApplySongSectionHeading(string text, long offset)
        {
            var p = text.Split(':');
            if (!IZ.Core.Utils.StringUtils.IsNumeric(p[0]) && Enum.TryParse<SongSection>(p[0], out var section))
            {
                var transpose = p.Length > 1 && int.TryParse(p[1], out var percent) ? Bips.FromPercent(percent) : (short?) null;
                this.Import.AddSection(this.CurrentBeat + offset, section, transpose);
                this.ApplySongSectionHeading(SongSections.ToHeading(section), offset);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The heading is recorded on the import and also added to the score as words at the same
        /// beat.
        /// </summary>
        private void ApplySongSectionHeading(string text, long offset = 0)
        {
            this.Import.AddHeading(this.CurrentBeat + offset, text);
            WordsSpan.AddHeadingToScore(this.ScorePart, this.CurrentBeat + offset, text);
        }
        /// <summary>
        /// Text is lowercased with dots and spaces removed, so "D.C. al Coda" becomes "dcalcoda".
        /// The checks run in a fixed order, which keeps "dcalcoda" from being taken as a plain
        /// coda. Returns false when no jump matches, so the caller adds plain words.
        /// </summary>
        private bool ApplySegnoCodaText(string text, long offset)
        {
            var txt = text.ToLowerInvariant().Replace(".", "").Replace(" ", "");
            if (txt.Contains("dcalcoda"))
                this.AddJump(JumpType.DcAlCoda, this.CurrentBeat + offset, text);
            else if (txt.Contains("dcalfine"))
                this.AddJump(JumpType.DcAlFine, this.CurrentBeat + offset, text);
            else if (txt.EndsWith("alfine") && !txt.Contains("dsalfine")) //optional D.C.?
                this.AddJump(JumpType.AlFine, this.CurrentBeat + offset, text);
            else if (txt == "fine" || text == "{fine}fine")
                this.AddJump(JumpType.Fine, this.CurrentBeat + offset, text);
            else if (txt.Contains("tocoda"))
                this.AddJump(JumpType.ToCoda, this.CurrentBeat + offset, text);
            else if (txt.Contains("dsalcoda"))
                this.AddJump(JumpType.DsAlCoda, this.CurrentBeat + offset, text);
            else if (txt.Contains("dsalfine"))
                this.AddJump(JumpType.DsAlFine, this.CurrentBeat + offset, text);
            else if (txt == "coda" || txt == "{coda}coda")
                this.AddJump(JumpType.Coda, this.CurrentBeat + offset, text);
            else if (txt == "segno" || txt == "{segno}segno")
                this.AddJump(JumpType.Segno, this.CurrentBeat + offset, text);
            else
                return false;
            return true;
        }
        /// <summary>
        /// Every jump also adds a "Jump" segment at its beat on the import; text is only set when
        /// not blank.
        /// </summary>
        private JumpSpan AddJump(JumpType jump, long beat, string text = null)
        {
            this.Import.AddSegment(beat, "Jump");
            var span = this.CreateSpan<JumpSpan>(beat);
            span.JumpType = jump;
            if (!string.IsNullOrWhiteSpace(text))
                this.SetSpanText(span, text);
            return span;
        }
        /// <summary>
        /// A direction with no staff goes on staff 1; its placement becomes an Above or Below flag.
        /// </summary>
        private TS CreateSpan<TS>(long beat, Direction d, IScoreSpanXml? xml = null) where TS : ScorePartSpan, new()
        {
            var staffNum = d.Staff is { Value: var v} ? v : 1u;
            var span = this.CreateSpan<TS>(beat, staffNum, xml);

            span.Flags |= this.GetPlacementFlag(d.Placement);
            return span;
        }
        /// <summary>
        /// A null staff number gives a span with no staff; otherwise the one-based number is
        /// converted to a zero-based staff id.
        /// </summary>
        private TS CreateSpan<TS>(long beat, uint? staffNum = default, IScoreSpanXml? xml = null) where TS : ScorePartSpan, new()
            => this.CreateSpan<TS>(beat, staffNum == null ? new List<ushort>() : new List<ushort> { (ushort)(staffNum - 1) }, xml);
        /// <summary>
        /// All span creation passes through here; the XML color is copied when an XML element is
        /// given.
        /// </summary>
        private TS CreateSpan<TS>(long beat, List<ushort> staffIds, IScoreSpanXml? xml = null) where TS : ScorePartSpan, new()
        {
            var span = this.ScorePart.AddSpanType<TS>(beat, staffIds.Select(s => (long)s).ToArray());
            if (xml != null)
                span.Color = xml.Color;
            return span;
        }
        /// <summary>
        /// The span starts at the first note's beat and staff, lasts as long as the longest of the
        /// notes, and records the first note's id as its start.
        /// </summary>
        private TS CreateSpan<TS>(params Note[] notes) where TS : ScorePartSpan, ISpanNotes, new()
        {
            var first = notes.First();
            var span = this.ScorePart.AddSpanType<TS>(first.BeatNumber, first.MarkMeasureStaffId);
            span.BeatDuration = notes.Max(x => x.BeatDuration);
            span.StartId = first.GetScoreUuid();
            return span;
        }
        /// <summary>
        /// Applies a bracket symbol to a range of staves; unknown symbols are warned about. Missing
        /// top or bottom default to the lowest or highest staff id, and given values are converted
        /// from one-based.
        /// </summary>
        private void ApplyPartSymbol(PartSymbol ps)
        {
            if (!Enum.TryParse<StaffBracket>(ps.Value, true, out var sym))
            {
                this.Import.AddWarning("PartSymbol", $"Unknown bracket symbol '{ps.Value}'");
                return;
            }

            var top = ps.TopStaff is { } v ? v - 1 : this._staves.Min(s => s.Staff.Id);
            var bottom = ps.BottomStaff is { } v2 ? v2 - 1 : this._staves.Max(s => s.Staff.Id);

            foreach (var s in this._staves)
                if (s.Staff.Id >= top && s.Staff.Id <= bottom)
                    s.Staff.Bracket = sym;
        }
        /// <summary>
        /// A key mode is title-cased and must parse as SongKeyMode, else it throws; major is the
        /// default. Fifths take priority; otherwise an explicit step, alter and accidental build
        /// the key, with the mode taken from the accidental. Neither gives null.
        /// </summary>
        public static KeySignature? GetKeySignature(Key key)
        {
            KeySignature? ks = null;
            var fifths = key.Fifths;
            var step = Xmls.GetCollapsedNode<KeyStep>(key.Children);
            var alter = Xmls.GetCollapsedNode<KeyAlter>(key.Children);
            var accidental = Xmls.GetCollapsedNode<KeyAccidental>(key.Children);
            var mode = SongKeyMode.Major;
            if (!string.IsNullOrWhiteSpace(key.Mode?.Value))
            {
                var mod = StringUtils.ToTitleCase(key.Mode.Value);
                if (!Enum.TryParse(mod, out mode))
                    throw new ArgumentException("Unknown key mode " + mod);
            }

            if (fifths != null)
            {
                ks = new(CircleOfFifths.GetNoteProperNameByFifths(fifths.Value, mode), mode);
            }
            else if (step != null)
            {
                var noteValue = GetNoteValueAlter(step.Value, alter?.Value);
                var sym = accidental == null ? AccidentalSymbol.None : AccidentalSymbols.ParseString(accidental.Value);
                ks = new(noteValue, AccidentalSymbols.ToSongKeyMode(sym));
            }
            else
                return null;
            return ks;
        }
        /// <summary>
        /// The key is set at the current beat; a key that yields nothing is warned about and
        /// skipped.
        /// </summary>
        internal void AddKeySignature(Key key)
        {
            var ks = GetKeySignature(key);
            if (ks == null)
            {
                this.Import.AddWarning("Key", $"Failed to get key from {key}");
                return;
            }

            this.ScorePart.SetKeySignature(this.CurrentBeat, ks);
        }
        /// <summary>
        /// Beats and beat type missing from the XML are taken from the current signature, or from a
        /// new TimeSignature(0) when there is none. A composite value such as "3+2" makes
        /// ushort.Parse throw.
        /// </summary>
        public static TimeSignature CreateTimeSignature(XmlTime time = null, TimeSignature cur = null)
        {
            var timeSignature = new TimeSignature(0);
            var beats = time is null ? null : Xmls.GetCollapsedNode<Beats>(time.Children);
            timeSignature.Numerator = beats == null ? cur?.Numerator ?? timeSignature.Numerator : ushort.Parse(beats.Value);
            var beatType = time is null ? null : Xmls.GetCollapsedNode<BeatType>(time.Children);
            timeSignature.Denominator = beatType == null ? cur?.Denominator ?? timeSignature.Denominator : ushort.Parse(beatType.Value);
            if (time?.Interchangeable is { } f)
            {
                beats = Xmls.GetCollapsedNode<Beats>(f.Children);
                beatType = Xmls.GetCollapsedNode<BeatType>(f.Children);
                timeSignature.MakeInterchangeable(beats is null ? null : ushort.Parse(beats.Value), beatType is null ? null : ushort.Parse(beatType.Value));
            }
            return timeSignature;
        }
        /// <summary>
        /// The signature in force at the cursor is passed as the fallback for missing beats or beat
        /// type.
        /// </summary>
        internal void AddTimeSignature(XmlTime time = null)
        {
            var timeSignature = CreateTimeSignature(time,
                this.ScorePart.GetTempo(this.CurrentBeat).TimeSignature);
            this.ScorePart.SetTimeSignature(this.CurrentBeat, timeSignature);
        }
        /// <summary>
        /// Scans every measure for the largest staff number from staves counts, staff details and
        /// notes, with 1 as the floor.
        /// </summary>
        private uint GetStaffCount()
        {
            //this logic can break with 'not applicable' defaults
            uint numStaffs = 1;
            foreach (var m in this._scorePartwise.Measure)
            {
                foreach (var s in m.Children)
                {
                    if (s is Attributes attrs)
                    {
                        if (attrs.Staves is {} c)
                            numStaffs = Math.Max(numStaffs, c.Value);
                        if (attrs.StaffDetails.Any())
                            numStaffs = Math.Max(numStaffs,
                                attrs.StaffDetails.Max(s => s.Number ?? 1));
                    }
                    else if (s is XmlNote {Staff: { } n})
                        numStaffs = Math.Max(numStaffs, n.Value);
                }
            }
            return numStaffs;
        }

        /// <summary>
        /// A transpose of 0 semitones with no octave change or double adds no span. The transpose
        /// number is used as the span's staff number.
        /// </summary>
        private TransposeSpan? AddTransposeSpan(Transpose t)
        {
            var semitones = t.Chromatic.Value;
            if (semitones == 0 && t.OctaveChange == null && t.Double == null)
                return null;
            var span = this.CreateSpan<TransposeSpan>(this.CurrentBeat, t.Number);
            span.TranspositionChange = new Transposition(semitones, t.Diatonic?.Value ?? 0, t.OctaveChange?.Value ?? 0, t.Double != null);
            return span;
        }
        /// <summary>
        /// A clef with a number is applied to the one staff whose id plus one equals that number; a
        /// clef without a number is applied to every staff. Unknown signs are warned about and
        /// skipped.
        /// </summary>
        private void AddClef(Clef c)
        {
            var sign = ClefSigns.FromString(c.Sign.Value);
            if (sign == null)
            {
                this.Import.AddWarning("Clef", "Unknown clef " + c.Sign.Value);
                return; //can't risk changing numbering
            }
            var clef = new MusicClef(sign.Value, (byte?) c.Line?.Value, (sbyte) (c.ClefOctaveChange?.Value ?? 0));
            var numClefs = 0;
            foreach (var s in this._staves)
            {
                if (c.Number is { } && s.Staff.Id + 1 != (long?) c.Number)
                    continue;
                s.SetClefAtBeat(this.CurrentBeat, clef);
                numClefs++;
            }

            // A clef number that matches no staff stops the import.
            if (numClefs == 0)
                throw new SystemException($"No matching clef staff for #{c.Number}");
        }

        /// <summary>
        /// Measure-style spans start at the current beat and record the measure index as their
        /// StartId.
        /// </summary>
        private MeasureSpan AddMeasureSpan(MeasureStyleType style)
        {
            var span = this.CreateSpan<MeasureSpan>(this.CurrentBeat);
            span.StyleType = style;
            span.StartId = this.CurrentMeasureIdx.ToString();
            return span;
        }
        /// <summary>
        /// Multiple rests store the count in Val1 and use-symbols as 1 or 0 in Val2. Measure and
        /// beat repeats start a span, and their stop stretches the last one of that style that
        /// began before the current beat.
        /// </summary>
        private void SetMeasureStyle(MeasureStyle style)
        {
            if (style.MultipleRest != null)
            {
                var span = this.AddMeasureSpan(MeasureStyleType.MultipleRest);
                span.Val1 = style.MultipleRest.Value;
                span.Val2 = style.MultipleRest.UseSymbols == true ? 1 : 0;
            }
            if (style.MeasureRepeat is not null)
            {
                if (style.MeasureRepeat.Type.ToLowerInvariant() == "start")
                {
                    var span = this.AddMeasureSpan(MeasureStyleType.MeasureRepeat);
                    if (style.MeasureRepeat.Slashes is {} c)
                        span.Val1 = style.MeasureRepeat.Slashes;
                }
                else
                {
                    var span = this.GetSpanNumber<MeasureSpan>(null, s =>
                        s.StyleType == MeasureStyleType.MeasureRepeat && s.BeatNumber < this.CurrentBeat);
                    if (span != null)
                    {
                        span.BeatDuration = this.CurrentBeat - span.BeatNumber;
                        span.StopId = this.CurrentMeasureIdx.ToString();
                    }
                }
            }

            if (style.BeatRepeat is not null)
            {
                if (style.BeatRepeat.Type.ToLowerInvariant() == "start")
                {
                    var span = this.AddMeasureSpan(MeasureStyleType.BeatRepeat);
                    if (style.BeatRepeat.SlashType != null)
                    {
                        var nl = new NoteLength(BeatFragments.FromString(style.BeatRepeat.SlashType.Value),
                            (byte) style.BeatRepeat.SlashDot.Count);
                        span.Val1 = nl.Value;
                    }
                    if (style.BeatRepeat.ExceptVoice.Any())
                        span.StartId = string.Join(",", style.BeatRepeat.ExceptVoice.Select(v => v.Value));
                    // Slashes and dots share Val2 as slashes times 10 plus 1 for dots, so 2
                    // slashes with dots store 21.
                    if (style.BeatRepeat.Slashes is {} || style.BeatRepeat.UseDots is {})
                        span.Val2 = (style.BeatRepeat.Slashes ?? 0) * 10 + (style.BeatRepeat.UseDots == true ? 1 : 0);
                }
                else
                {
                    var span = this.GetSpanNumber<MeasureSpan>(null, s => s.StyleType == MeasureStyleType.BeatRepeat && s.BeatNumber < this.CurrentBeat);
                    if (span != null)
                        span.BeatDuration = this.CurrentBeat - span.BeatNumber;
                }
            }
            // A slash style stores the slash note length in Val1 and the excepted voices, joined
            // with commas, in StartId.
            if (style.Slash is { } s2)
            {
                var span = this.AddMeasureSpan(MeasureStyleType.Slash);
                var nl = new NoteLength(BeatFragments.FromString(style.Slash.SlashType.Value),
                    (byte) style.Slash.SlashDot.Count);
                span.Val1 = nl.Value;
                if (style.Slash.ExceptVoice.Any())
                    span.StartId = string.Join(",", style.Slash.ExceptVoice.Select(v => v.Value));
            }
        }
        /// <summary>
        /// Divisions are set before keys, times, clefs and transposes, so durations read after this
        /// point use the new value; zero or absent divisions are ignored. Key, clef and time
        /// changes each add a chunk at the current beat.
        /// </summary>
        private void SetAttributes(Attributes attrs)
        {
            if (attrs.Divisions is { Value: > 0 })
                //some programs entirely omit this and only make the _last_ written value count
                this.ScorePart.SetDivisions(this.CurrentBeat, (long) attrs.Divisions.Value);
            foreach (var key in attrs.Key)
                this.AddKeySignature(key);
            foreach (var time in attrs.Time)
                this.AddTimeSignature(time);
            foreach (var clef in attrs.Clef)
                this.AddClef(clef);
            foreach (var t in attrs.Transpose)
                this.AddTransposeSpan(t);
            if (attrs.Key.Any()) this.Import.AddChunk(this.CurrentBeat, "Key");
            if (attrs.Clef.Any()) this.Import.AddChunk(this.CurrentBeat, "Clef");
            if (attrs.Time.Any()) this.Import.AddChunk(this.CurrentBeat, "Time");
            if (attrs.PartSymbol is not null)
                this.ApplyPartSymbol(attrs.PartSymbol);
            foreach (var ms in attrs.MeasureStyle)
                this.SetMeasureStyle(ms);
            if (attrs.Footnote is not null)
                this.Import.AddUnsupported("Attributes.Footnote");
            if (attrs.Level is not null)
                this.Import.AddUnsupported("Attributes.Level");
            if (attrs.Instruments is not null)
                this.Import.AddUnsupported("Attributes.Instruments");
            if (attrs.ForPart.Any())
                this.Import.AddUnsupported("Attributes.ForPart");
            if (attrs.Directive.Any())
                this.Import.AddUnsupported("Attributes.Directive");
        }
    }
}
