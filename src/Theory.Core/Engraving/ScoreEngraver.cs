/*
 * Lays out a whole score in the constructor. It keeps the parts the options allow and builds the
 * outline. It places each measure row on pages, starting a new page whenever a row runs past Y
 * zero. It engraves every staff as its row is placed, which also fills the UUID lookup maps, and
 * then converts the tree into a root shape group. Later calls query note and beat positions,
 * rebuild the root group for a graded attempt, or draw the root group into an engraver, optionally
 * cropped to a beat range.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings;
using Veldetro.Core.Engraving.Engravings.Concepts;
using Veldetro.Core.Engraving.Engravings.Outline;
using Veldetro.Core.Engraving.Engravings.Shapes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;

namespace Veldetro.Core.Engraving;

public class ScoreEngraver : TransientObject
{
    /// <summary>
    /// Page, row and staff tree built once in the constructor.
    /// </summary>
    private ScoreEngraving _engraving;

    /// <summary>
    /// The shape tree that Engrave draws. It is built at the end of the constructor and replaced by
    /// PrepareToGrade.
    /// </summary>
    private ShapeGroup _rootShapeGroup;

    #region Assets

    public Score Score { get; }

    internal ScoreOutline Outline { get; private set; }
    
    internal EngravingOptions Options { get; private set; }
    #endregion

    #region Queries

    public float GetPositionOfBeat(long beatNumber, bool measureStart = false) =>
        Outline.GetPositionOfBeat(beatNumber, measureStart);
    
    /// <summary>
    /// Returns null for an unknown key. The maps are filled only by EngraveStaff, so only measures
    /// assigned to some row can be found.
    /// </summary>
    internal NoteEngraving FindNoteEngraving(string noteUuid) =>
        !_noteMap.ContainsKey(noteUuid) ? null : _noteMap[noteUuid];

    internal MarkEngraving FindMarkEngraving(string noteUuid) =>
        !_markMap.ContainsKey(noteUuid) ? null : _markMap[noteUuid];

    internal MeasureEngraving FindMeasureEngraving(string noteUuid) =>
        !_measureMap.ContainsKey(noteUuid) ? null : _measureMap[noteUuid];

    #endregion

    #region State

    /// <summary>
    /// Null when there is no page or the first page has no rows.
    /// </summary>
    internal PageRowEngraving? FirstRow =>
        _engraving.Pages.FirstOrDefault()?
            .Rows.FirstOrDefault();

    public BeatRange PreviewBeatRange => Outline.PreviewBeatRange;
    
    public BeatRange CoverBeatRange => Outline.CoverBeatRange;
    
    /// <summary>
    /// With no range given, it spans beat 0 to the latest end beat among the kept parts. Parts
    /// cannot be empty here, because the constructor throws first.
    /// </summary>
    private BeatRange GetBeatRange(BeatRange? beatRange = null) =>
        beatRange ?? new BeatRange(0, Parts.Max(p => p.GetBeatEndNumber()));

    public List<ScorePart> Parts { get; } = [];

    /// <summary>
    /// Read-only and never assigned in the constructor, so it stays Piano.
    /// </summary>
    internal readonly InstrumentType InstrumentType = InstrumentType.Piano;

    #endregion

    public ScoreEngraver(
        IZContext context,
        Score score,
        EngravingOptions? opts = null)
        : base(context)   
    {
        Score = score;
        Options = opts ?? new EngravingOptions { Context = context }; 
        // A part is kept only if the options include its id and, when the instrument list is not
        // empty, its instrument is in that list. An empty instrument list lets every instrument
        // through.
        for (var i = 0; i < Score.Parts.Count; i++)
        {
            var excludedByPart = !Options.IncludesPart(Score.Parts[i].Id);
            var excludedByInst = Options.IncludedInstruments.Any() 
                && !Options.IncludedInstruments.Contains(Score.Parts[i].Instrument);
            if (!excludedByPart && !excludedByInst)
            {
                Parts.Add(Score.Parts[i]);
            }
        }

        if (!Parts.Any())
        {
            throw new ArgumentException("No parts found for rendering");
        }

        // The outline built from the kept parts fixes the measure rows, the beat X positions and
        // the step heights used by the layout and the queries below.
        Outline = new(Parts, Options);
        _engraving = new ScoreEngraving(this, Score);

        var page = _engraving.AddPage();
        if (Options.Visualization == EngravingVisualization.SheetMusic)
        {
            page.AddTitle(Score.Title, Score.Subtitle);
        }
        // Running score height: it starts as one page and grows by one page height for each page
        // added.
        float maxHeight = page.Size.Height;
        foreach (var row in Outline.MeasureRows)
        {
            var rengrav = page.AddRow(row);
            
            // if the row goes off, we have to add a new page above the old one
            if (rengrav.Position.Y < 0f)
            {
                var oldPage = page;
                // The row is taken off the full page, and that page's remaining rows are spaced
                // before it is left behind.
                page.Rows.Remove(rengrav);
                
                page.SpaceRows();

                page = _engraving.AddPage();
                // The new page's Y is the old page's Y minus its own height. An old page at 0 with
                // height 11000 puts the new one at -11000.
                page.Position = new ZPoint(page.Position.X, oldPage.Position.Y - page.Size.Height);
                // The row's far edge is set on the new page's AtY.
                rengrav.Position = new ZPoint(rengrav.Position.X, page.AtY - rengrav.Size.Height);
                page.Rows.Add(rengrav);

                maxHeight += page.Size.Height;
            }
        
            // Staves are engraved as each row is placed, so every staff on every row gets its
            // measure engravings.
            foreach (var pr in rengrav.ScoreParts)
            {
                foreach (var st in pr.Staves)
                {
                    EngraveStaff(st);
                }
            }
        }

        if (!_engraving.Pages.Any())
        {
            throw new ArgumentException("No pages found for rendering");
        }
        
        // Only the last page is marked finished here.
        page.SetFinished();

        // adjust so that the final size is off the actual size of the row
        if (Options.HasLineBreaks)
        {
            // The score is as wide as the first page and as tall as all pages added together.
            _engraving.ScoreSize = new ZSize(_engraving.Pages.First().Size.Width, maxHeight);
        }
        else
        {
            // Without line breaks, the first row alone sets the page size and the score size, and
            // it is moved to Y zero.
            page.PageSize = 
                _engraving.ScoreSize = 
                    FirstRow.Size;
            FirstRow.Position.Y = 0f;
        }
        
        // Checks the engraving's Size rather than ScoreSize, and fails when it is one unit or
        // less.
        if (_engraving.Size.Height <= 1f)
        {
            throw new EngravingException(context, "No height");
        }
        _rootShapeGroup = _engraving.ToShapes("Root");
        _rootShapeGroup.Size = _engraving.ScoreSize;
       
    }
 
    /// <summary>
    /// Spells the pitch the way the key's scale names it, so the letter matches the note head's
    /// place on the staff.
    /// </summary>
    private NoteLetter GetNoteDisplayLetter(KeySignature key, NotePitch notePitch) =>
        key.Scale.GetNoteProperName(notePitch.NoteName)
            .ToNoteLetter();   
    
    /// <summary>
    /// Among the staves that have a measure at the beat, picks the one where the note lies fewest
    /// steps outside the staff lines, and returns that Y. X is always half the note glyph width.
    /// When takenDist is -1, 0 or 1 and takenLetter matches, Y moves by half a glyph height: up for
    /// a positive takenDist, down otherwise. The default takenDist of 100 turns this shift off.
    /// </summary>
    public ZPoint GetWorldPositionOfNote(long beatNumber, NotePitch notePitch, int takenDist = 100, NoteLetter takenLetter = NoteLetter.A)
    {
        // Negative beats are clamped to beat 0.
        if (beatNumber < 0){ beatNumber = 0; }

        var bestDist = int.MaxValue; 
        float staffPosY = 0f;
        float noteRad = Options.GlyphNoteSize.Width / 2;
        foreach (var st in _engraving.AllStaves)
        {
            var me = st.MeasureEngravings.Values
                .FirstOrDefault(m => m.ContainsBeatNumber(beatNumber));
            if (me == null)
            {
                ZContexts.Warning(Log, "[CLEF] staff {staff} has no measure at beat {beat}", st.Staff.Id, beatNumber);
                continue;
            }
            var clef = me.Clef;

            // correct for accidentals
            var ks = me.Measure.StaffScorePart.GetKeySignature(beatNumber);
            NoteLetter noteDisplayLetter = GetNoteDisplayLetter(ks, notePitch);
            
            var stepsOutsideStaves = 
                Math.Abs(
                    ClefSigns.GetNumStepsOutsideStaves(clef.Sign, 
                        noteDisplayLetter,
                        notePitch.OctaveNum));
    
            // Strictly less means an earlier staff wins ties. While no positive Y has been
            // recorded yet, any staff replaces the current pick.
            if (stepsOutsideStaves < bestDist || 
                staffPosY <= float.Epsilon)
            {
                bestDist = stepsOutsideStaves;
                var octaveStep = ClefSigns.GetStepsAboveBottomLine(
                    clef.Sign, 
                    noteDisplayLetter, 
                    notePitch.OctaveNum);

                // Staff Y plus the step offset plus half a staff line thickness.
                staffPosY = st.Position.Y + Outline.GetStepY(octaveStep) + Options.StaffLineThickness / 2;
                if (Math.Abs(takenDist) < 2 && takenLetter == noteDisplayLetter)
                {
                    staffPosY += takenDist > 0 
                        ? -Options.GlyphNoteSize.Height / 2f 
                        : Options.GlyphNoteSize.Height / 2f;
                }
                
            }
        }

        // A result of zero or less only logs a warning and is still returned.
        if (staffPosY <= float.Epsilon)
        {
            ZContexts.Warning(Log, "[CLEF] beat {beat} not found {letter} {octave}", 
                beatNumber, notePitch, notePitch.OctaveNum);
        }
    
        
        return new(noteRad, staffPosY);
    }

    /// <summary>
    /// Gathers the graded measures from every staff in the attempt, lets every measure engraving
    /// prepare against that whole list, then rebuilds the root group under the attempt id, so later
    /// Engrave calls draw the graded state.
    /// </summary>
    public void PrepareToGrade(GradedAttempt attempt)
    {
        var gms = attempt.Staves.SelectMany(s => s.GradedMeasures).ToList();
        foreach (var staffEngrave in _engraving.AllStaves)
        {
            foreach (var me in staffEngrave.MeasureEngravings.Values)
            {
                me.PrepareToGrade(gms);
            }
        }
        
        _rootShapeGroup = _engraving.ToShapes(attempt.Id);
    }

    public ZRect? Crop { get; private set; } = null;
    
    public TEngraver Engrave<TEngraver>(TEngraver engraving, BeatRange? beatRange) where TEngraver : IEngraver
    {
        // Engrave depends on the root group built in the constructor.
        if (_rootShapeGroup == null)
        {
            throw new NullReferenceException($"{nameof(_rootShapeGroup)}");
        }
        
        // A beat range is refused for sheet music. Otherwise the crop runs from the measure-start
        // X of the first beat to that of the last beat, at full score height. Starts at 200 and
        // 800 give a crop at X 200 that is 600 wide.
        if (beatRange != null)
        {
            if (Options.Visualization == EngravingVisualization.SheetMusic)
            {
                throw new SystemException($"Cannot render partial score as sheet music");
            }

            var startX = Outline.GetPositionOfBeat(beatRange.Minimum, true);
            var endX = Outline.GetPositionOfBeat(beatRange.Maximum, true);

            Crop = new ZRect(startX, 0f, 
                    endX - startX, _engraving.ScoreSize.Height);
        }
        else
        {
            Crop = null;
        }

        // Crop is set before drawing so it matches this call's range.
        _rootShapeGroup.Engrave(engraving, Options, beatRange);

        engraving.FinishEngraving();
        return engraving;
    }

    public TEngraver Engrave<TEngraver>(BeatRange? beatRange) where TEngraver : LogicBase, IEngraver, new()
    {
        // Builds a fresh engraver that shares this context, then draws as above.
        var engraving = new TEngraver
        {
            Context = Context,
        };
        
        return Engrave(engraving, beatRange);
    }

    /// <summary>
    /// Creates measure engravings only for the indices assigned to this staff engraving that do not
    /// exist yet, and registers their measures, marks and notes by score UUID, with later entries
    /// overwriting earlier ones. Finalizing waits until all of this call's measures exist.
    /// </summary>
    private void EngraveStaff(StaffEngraving staffEngraving)
    {
        var staff = staffEngraving.Staff;
        var mes = new List<MeasureEngraving>();
        for (var i = 0; i < staff.Measures.Count; i++)
        {
            if (staffEngraving.MeasureIndices.Contains(i) && !staffEngraving.MeasureEngravings.ContainsKey(i))
            {
                var mengrave = staffEngraving.MeasureEngravings[i] = 
                    new MeasureEngraving(this, staffEngraving, staff.Measures[i], i);

                _measureMap[mengrave.Measure.GetScoreUuid()] = mengrave;
                foreach (var mark in mengrave.MarkEngravings)
                {
                    _markMap[mark.Mark.GetScoreUuid()] = mark;
                    foreach (var note in mark.Notes)
                    {
                        _noteMap[note.Note.GetScoreUuid()] = note;
                    }
                }

                mes.Add(mengrave);
            }
        }

        foreach (var me in mes)
        {
            me.FinalizeEngravings();
        }
    }
    
    /// <summary>
    /// Score UUID lookups used by the Find methods and filled by EngraveStaff.
    /// </summary>
    private readonly Dictionary<string, MeasureEngraving> _measureMap = new();
    private readonly Dictionary<string, MarkEngraving> _markMap = new();
    private readonly Dictionary<string, NoteEngraving> _noteMap = new();
}
