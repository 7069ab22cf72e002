/*
 * Parses MusicXML into scores and checks the model that results. One test reads the piano score
 * from the server's data folder. The other tests build small documents in memory from the Score,
 * Attributes and Note helpers and parse the UTF-8 bytes with ScoreFromMusicXml. Together they
 * cover rejection of unknown elements, pickup measures, repeat endings, chunking within each part,
 * metronome marks and the reading of credits into titles and artists.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Contexts;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Songs.SongCredits;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;
using Veldetro.Core.Xml.MusicXml;
using Veldetro.Core.Xml.MusicXml.Exceptions;
using Veldetro.Tests.Server;
using Xunit;

namespace Veldetro.Tests.Xml;

public class MusicXmlImportTests
{
    [Fact]
    public async Task ImportsThePianoPieceWithItsStavesNotesKeyTimeTempoTiesAndSpans()
    {
        // The file variant returns the score along with any warnings collected during parsing.
        var import = await MusicXmlSongs.ScoreFromMusicXmlFile(TestContexts.Root(), Path.Combine(ServerFixture.Root, "server/data/scores/piano.musicxml"));
        var score = import.Score;

        // The title is compared in lowercase, so only its words are checked, not its casing.
        Assert.Equal("little waltz in g", score.Title.ToLowerInvariant());
        Assert.Equal("Ada Lindqvist", score.Credits.PrimaryArtistName);
        Assert.Empty(import.Warnings);
        var part = Assert.Single(score.Parts);
        Assert.Equal("Piano", part.Name);

        // key, time, divisions and tempo
        Assert.Equal(new KeySignature(NoteProperName.G, SongKeyMode.Major), part.GetKeySignature(0));
        var tempo = part.GetTempo(0);
        Assert.Equal((3, 4), (tempo.TimeSignature.Numerator, tempo.TimeSignature.Denominator));
        Assert.Equal(2, tempo.Divisions);
        // Divisions 2 make a quarter 2 units, so each 3/4 measure is 6 units long.
        Assert.Equal(96, tempo.Bpm);

        // two staves of five 3/4 measures (6 beat units each)
        Assert.Equal(2, part.Staves.Count);
        var (rh, lh) = (part.Staves[0], part.Staves[1]);
        Assert.Equal(MusicClef.Treble, rh.GetClefAtBeat(0));
        Assert.Equal(MusicClef.Bass, lh.GetClefAtBeat(0));
        foreach (var staff in part.Staves)
            Assert.Equal(new long[] { 0, 6, 12, 18, 24 }, staff.Measures.Select(m => m.BeatNumber));
        // Five measures of 6 units give 30.
        Assert.Equal(30, part.BeatDuration);

        // pitches and lengths
        var first = rh.Measures[0].Marks;
        Assert.Equal(new[] { "G4", "B4", "D5" }, first.Select(m => m.NoteNames));
        Assert.Equal(new long[] { 0, 2, 4 }, first.Select(m => m.BeatNumber));
        // Each chord tone is a quarter of 2 units in voice 1, which spaces the marks 2 units
        // apart.
        Assert.All(first.SelectMany(m => m.Notes), n => Assert.Equal((BeatFragment.Quarter, 2L, (ushort) 1), (n.BeatFragment, n.BeatDuration, n.Voice)));
        var bass = Assert.Single(Assert.Single(lh.Measures[0].Marks).Notes);
        // The bass dotted half lasts 6 units, filling the bar, in voice 5 of the second staff.
        Assert.Equal(("G2", BeatFragment.Half, (byte) 1, 6L, (ushort) 5), (bass.NoteName, bass.BeatFragment, bass.DotCount, bass.BeatDuration, bass.Voice));
        Assert.Equal(new[] { "D3", "F#3", "A3" }, lh.Measures[3].Marks.Select(m => m.NoteNames));
        var chord = Assert.Single(rh.Measures[4].Marks);
        Assert.Equal("G4 B4 D5", chord.NoteNames);
        Assert.Equal(24, chord.BeatNumber);

        // the tie chain D5: half (m2) -> dotted half (m3) -> quarter (m4), played once
        var tied = rh.Measures[1].Marks[1].Notes.Single();
        // The D5 half starts at 8 and lasts 4 units, so the dotted half follows at 12 and lasts 6,
        // and the quarter follows at 18.
        Assert.Equal(new long[] { 8, 12, 18 }, new[] { tied, tied.NextTiedNote, tied.NextTiedNote.NextTiedNote }.Select(n => n.BeatNumber));
        Assert.Null(tied.NextTiedNote.NextTiedNote.NextTiedNote);
        Assert.Same(tied.NextTiedNote.NextTiedNote, tied.TieEndNote);
        Assert.Same(tied, tied.NextTiedNote.NextTiedNote.TieBeginNote);
        Assert.Contains(tied, rh.Measures[1].Marks[1].PlayedNotes);
        Assert.Empty(rh.Measures[2].Marks[0].PlayedNotes);
        // The three tied notes give two tie spans, one for each link.
        Assert.Equal(2, part.Spans.OfType<SlipSpan>().Count(s => s.Slip == SlipType.Tie));

        // repeat (measures 1-4), dynamic and tempo text
        var repeat = Assert.Single(part.Spans.OfType<JumpSpan>());
        // The repeat covers measures 1 to 4: it starts at beat 0 and lasts 4 × 6 = 24 units.
        Assert.Equal((JumpType.Repeat, 0L, 24L), (repeat.JumpType, repeat.BeatNumber, repeat.BeatDuration));
        Assert.True(rh.Measures[0].BarStyleLeft.HasFlag(MeasureBarStyle.Repeat));
        Assert.True(rh.Measures[3].BarStyleRight.HasFlag(MeasureBarStyle.Repeat));
        var dynamics = Assert.Single(part.Spans.OfType<DynamicsSpan>());
        Assert.Equal((DynamicSymbol.MF, 0L), (dynamics.Dynamics, dynamics.BeatNumber));
        // Staff id 0 is the first (treble) staff.
        Assert.Equal(new ushort[] { 0 }, dynamics.StaffIds);
        Assert.Contains(part.Spans.OfType<WordsSpan>(), w => w.Text == "96bpm");
    }

    [Fact]
    public void RejectsAMeasureWithAnElementItDoesNotKnow()
    {
        // Attributes supplies divisions, key, time and clef; the grouping element is not known to
        // the parser, so the whole parse throws.
        var xml = Score(@"<measure number=""1"">" + Attributes + @"<grouping type=""start""/>" + Note("C", 4, 4, "whole") + "</measure>");
        Assert.Throws<ParseMusicXmlException>(() => MusicXmlSongs.ScoreFromMusicXml(TestContexts.Root(), Encoding.UTF8.GetBytes(xml)));
    }

    [Fact]
    public void APickupMeasureLastsAsLongAsItsNotes()
    {
        // The implicit measure holds one quarter (1 unit at divisions 1), so measure 1 starts at
        // beat 1 rather than 4.
        var xml = Score(@"<measure number=""0"" implicit=""yes"">" + Attributes + Note("G", 4, 1, "quarter") + "</measure>"
                        + @"<measure number=""1"">" + Note("C", 5, 4, "whole") + "</measure>");
        var staff = MusicXmlSongs.ScoreFromMusicXml(TestContexts.Root(), Encoding.UTF8.GetBytes(xml)).Score.Parts[0].Staves[0];
        Assert.Equal(new long[] { 0, 1 }, staff.Measures.Select(m => m.BeatNumber));
        // The staff lasts the 1 pickup unit plus a 4-unit bar, 5 in all.
        Assert.Equal(5, staff.BeatDuration);
    }

    [Fact]
    public void FirstAndSecondEndingsGiveOneSpanEach()
    {
        // Each measure is one whole note, 4 units at divisions 1, so ending 1 spans beats 4 to 8
        // and ending 2 spans 8 to 12.
        var xml = Score(@"<measure number=""1"">" + Attributes + @"<barline location=""left""><repeat direction=""forward""/></barline>" + Note("C", 4, 4, "whole") + "</measure>"
                        + @"<measure number=""2""><barline location=""left""><ending number=""1"" type=""start""/></barline>" + Note("D", 4, 4, "whole")
                        + @"<barline location=""right""><ending number=""1"" type=""stop""/><repeat direction=""backward""/></barline></measure>"
                        + @"<measure number=""3""><barline location=""left""><ending number=""2"" type=""start""/></barline>" + Note("E", 4, 4, "whole")
                        + @"<barline location=""right""><ending number=""2"" type=""discontinue""/></barline></measure>"
                        + @"<measure number=""4"">" + Note("F", 4, 4, "whole") + "</measure>");
        var part = MusicXmlSongs.ScoreFromMusicXml(TestContexts.Root(), Encoding.UTF8.GetBytes(xml)).Score.Parts[0];
        // The forward and backward repeat barlines also yield a jump span, so the list keeps only
        // the endings.
        var endings = part.Spans.OfType<JumpSpan>().Where(s => s.JumpType == JumpType.Ending).ToList();
        // A "discontinue" stop still closes ending 2 at the end of its measure.
        Assert.Equal(new[] { (4L, 4L), (8L, 4L) }, endings.Select(e => (e.BeatNumber, e.BeatDuration)));
    }

    [Fact]
    public void EachPartIsChunkedAtItsOwnChanges()
    {
        // the first part changes clef in the middle of its measure, the second does not
        var xml = @"<?xml version=""1.0"" encoding=""UTF-8""?><score-partwise version=""4.0""><part-list><score-part id=""P1""><part-name>Piano</part-name></score-part>"
                  + @"<score-part id=""P2""><part-name>Bass</part-name></score-part></part-list>"
                  + @"<part id=""P1""><measure number=""1"">" + Attributes + Note("C", 4, 2, "half")
                  + "<attributes><clef><sign>F</sign><line>4</line></clef></attributes>" + Note("D", 3, 2, "half") + "</measure></part>"
                  + @"<part id=""P2""><measure number=""1"">" + Attributes + Note("C", 4, 2, "half") + Note("D", 4, 2, "half") + "</measure></part></score-partwise>";
        var parts = MusicXmlSongs.ScoreFromMusicXml(TestContexts.Root(), Encoding.UTF8.GetBytes(xml)).Score.Parts;
        // The mid-measure clef change in the first part splits it into two chunks.
        Assert.Equal(2, parts[0].Segments.SelectMany(s => s.Chunks).Count());
        // The second part has no change, so it stays in one chunk.
        Assert.Single(parts[1].Segments.SelectMany(s => s.Chunks));
    }

    [Fact]
    public void AMetronomeMarkSetsTheTempoOfItsBeatUnit()
    {
        // 6/8 at dotted quarter = 60 (90 quarters a minute), then half = 30 (60 quarters a minute)
        string Metronome(string unit, string dot, int perMinute) =>
            $"<direction><direction-type><metronome><beat-unit>{unit}</beat-unit>{dot}<per-minute>{perMinute}</per-minute></metronome></direction-type></direction>";
        // A dotted half is 6 units at divisions 2, three quarters, which fills a 6/8 bar.
        const string dottedHalf = "<note><pitch><step>C</step><octave>4</octave></pitch><duration>6</duration><voice>1</voice><type>half</type><dot/></note>";
        var xml = Score(@"<measure number=""1""><attributes><divisions>2</divisions><time><beats>6</beats><beat-type>8</beat-type></time></attributes>"
                        + Metronome("quarter", "<beat-unit-dot/>", 60) + dottedHalf + "</measure>"
                        + @"<measure number=""2"">" + Metronome("half", "", 30) + dottedHalf + "</measure>"
                        + @"<measure number=""3"">" + dottedHalf + "</measure>"
                        + @"<measure number=""4""><direction><direction-type><metronome><metronome-note><metronome-type>half</metronome-type></metronome-note>"
                        + "<metronome-relation>equals</metronome-relation><metronome-note><metronome-type>quarter</metronome-type></metronome-note></metronome></direction-type></direction>"
                        + dottedHalf + "</measure>");
        var part = MusicXmlSongs.ScoreFromMusicXml(TestContexts.Root(), Encoding.UTF8.GetBytes(xml)).Score.Parts[0];

        // Qpb is quarters per beat: a dotted quarter beat is 1.5, and a half beat (on the next
        // line) is 2.
        Assert.Equal((60d, 1.5d), (part.GetTempo(0).Bpm, part.GetTempo(0).Qpb));
        Assert.Equal((30d, 2d), (part.GetTempo(6).Bpm, part.GetTempo(6).Qpb));
        // then half = quarter: the new quarter lasts as long as the old half (30 quarters a minute)
        Assert.Equal((30d, 1d), (part.GetTempo(18).Bpm, part.GetTempo(18).Qpb));
        // Each measure is 3 quarters. The first takes 3 / 90 × 60 = 2 s and the second 3 s at 60
        // quarters a minute, reaching 5. The third also runs at 60 and ends at 8, because the
        // slower tempo begins at beat 18. The times are rounded to nine places before comparing.
        Assert.Equal(new[] { 2m, 5m, 8m }, new long[] { 6, 12, 18 }.Select(b => Math.Round(BeatToTime.GetTimeOfBeatNumber(part, b), 9)));
    }

    [Fact]
    public void ReadsTheCreditsIntoTitlesAndArtists()
    {
        // The work, movement title and identification are inserted ahead of part-list.
        var xml = Score(@"<measure number=""1"">" + Attributes + Note("E", 5, 4, "whole") + "</measure>").Replace("<part-list>",
            "<work><work-title>für elise</work-title></work><movement-title>bagatelle</movement-title><identification>"
            + @"<creator type=""composer"">Music by Beethoven, words by Ada Lindqvist</creator><creator type=""arranger"">c. 1820</creator></identification><part-list>");
        var score = MusicXmlSongs.ScoreFromMusicXml(TestContexts.Root(), Encoding.UTF8.GetBytes(xml)).Score;

        // The work title is capitalised, the movement title becomes the subtitle, and the artist
        // slug comes from the composer.
        Assert.Equal(("Für Elise", "Bagatelle", "beethoven"), (score.Title, score.Subtitle, score.ArtistSlug));
        // The one composer line splits into a composer and a lyricist. The arranger line "c. 1820"
        // becomes a Year credit. Only the composer receives an artist id.
        Assert.Equal(new[] { (CreditType.Composer, "Beethoven", "beethoven"), (CreditType.Lyricist, "Ada Lindqvist", null), (CreditType.Year, "1820", null) },
            score.Credits.ArtistCredits.Select(c => (c.Type, c.Name, c.ArtistId)));

        // a line of three roles credits each artist with the role named before them
        xml = xml.Replace("words by Ada Lindqvist", "words by Ada Lindqvist, arranged by Clara Moss");
        // The credits keep their order in the text, with the Year from the second creator last.
        Assert.Equal(new[] { (CreditType.Composer, "Beethoven"), (CreditType.Lyricist, "Ada Lindqvist"), (CreditType.Arranger, "Clara Moss"), (CreditType.Year, "1820") },
            MusicXmlSongs.ScoreFromMusicXml(TestContexts.Root(), Encoding.UTF8.GetBytes(xml)).Score.Credits.ArtistCredits.Select(c => (c.Type, c.Name)));
    }

    /// <summary>
    /// Wraps the given measures in a one-part score-partwise document whose single part, P1, is
    /// named Piano.
    /// </summary>
    private static string Score(string measures) =>
        @"<?xml version=""1.0"" encoding=""UTF-8""?><score-partwise version=""4.0""><part-list><score-part id=""P1""><part-name>Piano</part-name></score-part></part-list>"
        + @"<part id=""P1"">" + measures + "</part></score-partwise>";

    private const string Attributes =
        "<attributes><divisions>1</divisions><key><fifths>0</fifths></key><time><beats>4</beats><beat-type>4</beat-type></time><clef><sign>G</sign><line>2</line></clef></attributes>";

    /// <summary>
    /// Duration is given in units at the score's divisions, and every note is in voice 1.
    /// </summary>
    private static string Note(string step, int octave, int duration, string type) =>
        $"<note><pitch><step>{step}</step><octave>{octave}</octave></pitch><duration>{duration}</duration><voice>1</voice><type>{type}</type></note>";
}
