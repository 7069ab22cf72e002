/*
 * Loads a two-staff piano MusicXml score from the server data and engraves it into a recording
 * engraver, which keeps every glyph and counts opened and closed containers. The first test
 * engraves the first part as an infinite scroll. It checks one note glyph per non-grace note on
 * each staff at matching beats, later beats drawn further right, and rising beat positions. The
 * second checks that sheet music refuses a beat range but engraves when given none.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Assets;
using IZ.Core.Contexts;
using IZ.Core.Storage;
using IZ.Core.Utils.Drawing;
using Veldetro.Core.Engraving;
using Veldetro.Core.Engraving.Engravings;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Time;
using Veldetro.Core.Xml.MusicXml;
using Veldetro.Tests.Server;
using Xunit;

namespace Veldetro.Tests.Engraving;

public class EngravingTests
{
    /// <summary>
    /// Relative to the root that ServerFixture.Root gives.
    /// </summary>
    private const string PianoScore = "server/data/scores/piano.musicxml";

    [Fact]
    public async Task EngravesEveryNoteOfAPianoScoreAsAGlyphAlongTheBeats()
    {
        var context = CreateContext();
        var score = (await MusicXmlSongs.ScoreFromMusicXmlFile(context, Path.Combine(ServerFixture.Root, PianoScore))).Score;

        // as Grader.StartAttempt engraves the part it grades
        var engraver = new ScoreEngraver(context, score, new EngravingOptions
        {
            Context = context,
            Visualization = EngravingVisualization.InfiniteScroll,
            Flags = EngravingFlags.HideSections | EngravingFlags.HideLyrics,
            IncludedInstruments = new List<InstrumentType> { score.Parts[0].Instrument },
            NoteSpacing = 100,
            MeasurePadding = 0,
        });
        // A null range engraves the whole score.
        var recorded = engraver.Engrave(new RecordingEngraver(), null);

        var staves = score.Parts.SelectMany(p => p.Staves).ToList();
        Assert.Equal(2, staves.Count);
        foreach (var staff in staves)
        {
            // Grace notes are left out of the count, so exactly one Note-style glyph is expected
            // for each remaining note.
            var notes = staff.Measures.SelectMany(m => m.Marks).SelectMany(m => m.Notes)
                .Where(n => !NoteFlags.IsGraceNote(n.Flags)).ToList();
            // A glyph is matched to its staff by the "-Staff#<id>-" piece of its shape id, so the
            // counts of the two staves don't mix.
            var glyphs = recorded.Glyphs
                .Where(g => g.Options.Style == EngravingStyle.Note && g.Options.ShapeId.Contains($"-Staff#{staff.Id}-"))
                .ToList();
            Assert.NotEmpty(notes);
            Assert.Equal(notes.Count, glyphs.Count);
            Assert.Equal(notes.Select(n => n.BeatNumber).OrderBy(b => b), glyphs.Select(g => g.Options.BeatNumber).OrderBy(b => b));

            // each later beat is drawn further right
            var xByBeat = glyphs.GroupBy(g => g.Options.BeatNumber).OrderBy(g => g.Key)
                .Select(g => g.Average(o => o.Options.WorldPosition.X)).ToList();
            // Chord notes share a beat, so x is averaged per beat before neighbours are compared;
            // a staff with one beat has nothing to compare.
            for (var i = 1; i < xByBeat.Count; i++)
            {
                Assert.True(xByBeat[i] > xByBeat[i - 1], $"beat #{i} at x {xByBeat[i]} is not right of {xByBeat[i - 1]}");
            }
        }

        // Every mark's beat plus the last beat of the longest part (its end number minus one),
        // deduplicated and sorted, so positions are checked across the whole score and not only
        // where marks start.
        var beats = staves.SelectMany(s => s.Measures).SelectMany(m => m.Marks).Select(m => m.BeatNumber)
            .Append(score.Parts.Max(p => p.GetBeatEndNumber()) - 1).Distinct().OrderBy(b => b).ToList();
        for (var i = 1; i < beats.Count; i++)
        {
            Assert.True(engraver.GetPositionOfBeat(beats[i]) > engraver.GetPositionOfBeat(beats[i - 1]),
                $"beat {beats[i]} is not placed after beat {beats[i - 1]}");
        }

        Assert.True(recorded.Finished);
        // Opened also counts calls that hand back an existing container, so this equality compares
        // calls, not distinct containers.
        Assert.Equal(recorded.Opened, recorded.Closed);
    }

    [Fact]
    public async Task RefusesToEngravePartOfSheetMusic()
    {
        var context = CreateContext();
        var score = (await MusicXmlSongs.ScoreFromMusicXmlFile(context, Path.Combine(ServerFixture.Root, PianoScore))).Score;
        var engraver = new ScoreEngraver(context, score, new EngravingOptions
        {
            Context = context,
            Visualization = EngravingVisualization.SheetMusic,
        });

        // In sheet music a BeatRange from 0 to 1 throws, while the same engraver still draws the
        // whole score when given a null range.
        Assert.Throws<SystemException>(() => engraver.Engrave(new RecordingEngraver(), new BeatRange(0, 1)));
        Assert.NotEmpty(engraver.Engrave(new RecordingEngraver(), null).Glyphs);
    }

    /// <summary>A context whose resources (the music theme's fonts) are the program's own.</summary>
    private static IZContext CreateContext()
    {
        // Storage writes under one fixed temp folder shared by every run, and assets are read from
        // the app's Resources folder.
        var tmp = Path.Combine(Path.GetTempPath(), "veldetro-engraving-tests");
        var resources = Path.Combine(ServerFixture.Root, "src", "Assets", "Resources");
        var app = new ZApp("Veldetro.Tests", "127.0.0.1", ZEnvironment.Testing)
        {
            Storage = new ApplicationStorage("Veldetro.Tests", tmp, new FolderAssetProvider(tmp, resources)),
        };
        return new ZRootContext(app, null);
    }

    /// <summary>Keeps what the engraving hands to a renderer.</summary>
    private class RecordingEngraver : IEngraver
    {
        public List<(GlyphName Glyph, EngraverOptions Options)> Glyphs { get; } = new();

        public int Opened { get; private set; }

        public int Closed { get; private set; }

        public bool Finished { get; private set; }

        public void Prepare(bool debug)
        {
        }

        public IEngravedContainer EngraveContainer(EngravingStyle style, string uuid, ZPoint pos, ZSize size, IConstrainedBeatSpan? range,
            IEngravedContainer? existing, IEngravedContainer? parentContainer, GradedObject grade)
        {
            // Counts every call, including those that return the existing container unchanged.
            Opened++;
            return existing ?? new Engraved();
        }

        public IEngravedGlyph EngraveGlyph(EngraverOptions opts, GlyphName glyphName)
        {
            // The options carry the style, shape id, beat number and world position that the first
            // test filters and compares on.
            Glyphs.Add((glyphName, opts));
            return new Engraved();
        }

        public IEngravedLine EngraveLine(EngraverOptions opts) => new Engraved();

        public IEngravedPath EngravePath(EngraverOptions opts, ZPath path) => new Engraved();

        public IEngravedText EngraveText(EngraverOptions opts, string text) => new Engraved();

        public void CloseContainer(IEngravedContainer container, bool isRoot) => Closed++;

        public void FinishEngraving() => Finished = true;
    }

    /// <summary>
    /// One empty type serves as every engraved result, since the recorder never reads results back.
    /// </summary>
    private class Engraved : IEngravedContainer, IEngravedGlyph, IEngravedLine, IEngravedPath, IEngravedText
    {
    }
}
