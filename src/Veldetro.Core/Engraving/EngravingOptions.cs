/*
 * Holds the settings for rendering a score and derives from Scale every length the renderer draws
 * with, such as staff lines, measure heights, glyph boxes, paddings and font sizes. Each derived
 * size multiplies a fixed base length by Scale, so changing Scale resizes the layout in
 * proportion. Alongside sit a part filter, a time-scale helper for marks, and a per-instance cache
 * of font metrics read from the music theme's font files.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Linq;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving.Engravings;
using Veldetro.Core.Engraving.Engravings.Utils;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Engraving;

[ApiDocs("Choices for how the music is rendered")]
public class EngravingOptions : TransientObject
{
    public const short LinesAboveBelowMeasure = 2;
    public const short SemitonesAboveBelowMeasure = 7;
    
    #region Properties

    [ApiDocs("What kind of engraving to render")]
    public EngravingVisualization Visualization { get; set; } = EngravingVisualization.InfiniteScroll;

    [ApiDocs("General scaling factor")]
    public float Scale { get; set; } = 1f;

    public EngravingFlags Flags { get; set; }

    public bool Debug => Flags.HasFlag(EngravingFlags.Debug);
    
    public bool Trim => Flags.HasFlag(EngravingFlags.Trim);

    public PageSize PageType { get; set; }

    [ApiDocs("Which score parts to include (by zero-index); empty array includes all")]
    public List<string> IncludedParts { get; set; } = [];

    /// <summary>
    /// An empty list disables filtering, so every id passes; otherwise the id must match an entry
    /// exactly.
    /// </summary>
    internal bool IncludesPart(string id) => !IncludedParts.Any() || IncludedParts.Contains(id); 
    
    public List<InstrumentType> IncludedInstruments { get; set; } = [];
    
    public List<ushort> Voices { get; set; } = [];
    
    public uint? StaffIdx { get; set; }
    
    [NotMapped]
    public long BeatStart { get; set; }
    
    [NotMapped]
    public float NoteSpacing { get; set; } = 20f;
    
    [NotMapped]
    public float MeasurePadding { get; set; } = 40f;
    
    internal string ThemeName { get; set; } = "default";

    #endregion
    
    #region Computed

    public bool HasLineBreaks => Visualization == EngravingVisualization.SheetMusic;
    
    #endregion
    
    /// <summary>
    /// Lists are assigned by reference, so the copy shares IncludedParts and IncludedInstruments
    /// with this instance; Voices, StaffIdx, MeasurePadding and ThemeName are not copied and keep
    /// their defaults, and the font metrics cache starts empty.
    /// </summary>
    public EngravingOptions Clone() =>
        new()
        {
            Context = Context,
            Visualization = Visualization,
            Scale = Scale,
            Flags = Flags,
            PageType = PageType,
            IncludedInstruments = IncludedInstruments,
            IncludedParts = IncludedParts,
            BeatStart = BeatStart,
            NoteSpacing = NoteSpacing
        };

    /// <summary>
    /// Widens the layout so the shortest note fits: with divisions 480, wnScale is 120, and a
    /// shortest BeatDuration of 30 gives 4, while 240 gives 0.5, which is raised to 1, so the
    /// result is never below 1.
    /// </summary>
    internal static float ComputeTimeScale(long divisions, params Mark[] marks)
    {
        var notes = marks.SelectMany(ma => ma.Notes).ToList();
        if (!notes.Any())
        {
            return 1f;
        }

        var dur = notes.Min(n => n.BeatDuration);
        var wnScale = divisions / 4f;

        var scale = Math.Max(1f, wnScale / dur);
        ZContexts.Debug(ZEnv.Log, "[SCALE] {scale} = {eight} / {dur}", scale, wnScale, dur);
        
        return scale;   
    }

    /// <summary>
    /// Two note-glyph widths, so 200 at Scale 1; the Trim flag removes the margin entirely.
    /// </summary>
    [ApiDocs("How much to pad the side of the screen")]
    public float PageMargins => Trim ? 0f : GlyphNoteSize.Width * 2f;
    

    #region Computed Sizing
    
    [ApiDocs("When present, the music is rendered as sheets; otherwise it side-scrolls")]
    public ZSize PageSize => PageType.ToEngravingSize(Scale);
    
    public float MeasureHeightAboveBelow => GlyphNoteSize.Height * 3f;
    
    public float StaffLineHeight => GlyphNoteSize.Height;
    
    /// <summary>
    /// Four gaps between five staff lines plus the thickness of those five lines, so at Scale 1
    /// this is 4 × 75 + 5 × 9 = 345.
    /// </summary>
    public float StavesHeight => StaffLineHeight * 4 + StaffLineThickness * 5;

    public float StaffLineThickness => 9f * Scale;
    
    public float StemLineThickness => 6f * Scale;
    
    /// <summary>
    /// Adds room for three note heights above and three below the staff, so at Scale 1 this is 345
    /// + 2 × 225 = 795.
    /// </summary>
    public float MeasureHeight => StavesHeight + MeasureHeightAboveBelow * 2f;

    public float AccidentalPadding => 6f * Scale;

    public float RowIndent => Scale * 155f;

    public float FirstRowIndent => RowIndent;
    
    #endregion
    
    #region Glyphs
    
    /// <summary>
    /// Base notehead box of 100 by 75, which drives margins, line spacing and measure height.
    /// </summary>
    internal ZSize GlyphNoteSize => new (Scale * 100f, Scale * 75f);
    
    internal ZSize GlyphAccidentalSize => GlyphNames.GetZSize(GlyphName.AccidentalFlat, Scale);
    
    internal ZSize GlyphNumberSize => GlyphNames.GetZSize(GlyphName.Number0, Scale);

    public float AnnotationPad => 30f * Scale;

    internal float BracketHeight => 50f * Scale;

    internal float DynamicsHeight => 100f * Scale;

    internal float DynamicsOverlap => 20f * Scale;

    internal float WordsFontSize => 100f * Scale;

    internal float HeaderFontSize => 200f * Scale;

    internal float TupletHeight => 80f * Scale;

    internal float PedalLineHeight => 60f * Scale;

    /// <summary>
    /// Vertical offset to an accidental's center, with flats using a smaller base than other
    /// accidentals.
    /// </summary>
    internal float GetGlyphAccidentalCenter(GlyphName name)
    {
        var rawHeight = 68f;
        if (name == GlyphName.AccidentalFlat)
        {
            rawHeight = 55f;
        }
        
        return rawHeight * Scale;
    }
    
    #endregion

    internal float KeyClefPad => Scale * 40f;
    
    private readonly ConcurrentDictionary<string, FontMetrics> _fontMetrics = new();

    /// <summary>
    /// Keyed by font name, so each face loads its .ttf from the theme's fonts folder on the first
    /// request only; GetOrAdd keeps a single stored entry per name even when calls race.
    /// </summary>
    internal FontMetrics GetFontMetrics(EngravingFontFace ff) =>
        _fontMetrics.GetOrAdd(ff.GetFontName(),
            fn => new FontMetrics(fn,
                Context.App.Storage.Assets.GetMusicThemeFileContents(Path.Combine("fonts", fn + ".ttf"))));
}
