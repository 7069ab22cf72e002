/*
 * Exports the single part of the piano MusicXML score to a MIDI file with ToMidiFile and reads the
 * file back with SongVariantFromMidiFile. It then checks the tracks, the tempo, the measure beats,
 * the notes and how a tie chain comes back. A second test builds a MIDI file holding a chunk that
 * is not a track, and expects reading it to throw MidiFormatException.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Contexts;
using Melanchall.DryWetMidi.Core;
using Veldetro.Core.Xml.MusicXml;
using Veldetro.Midi.Exceptions;
using Veldetro.Midi.Songs;
using Veldetro.Tests.Server;
using Xunit;

namespace Veldetro.Tests.Midi;

public class MidiSongsTests
{
    [Fact]
    public async Task APartExportedToMidiReadsBackWithItsNotesTempoAndTime()
    {
        var context = TestContexts.Root();
        var import = await MusicXmlSongs.ScoreFromMusicXmlFile(context, Path.Combine(ServerFixture.Root, "server/data/scores/piano.musicxml"));

        // The part has two staves, so the file is expected to get two track chunks, each read back
        // as a separate part.
        var file = import.Score.Parts.Single().ToMidiFile();
        var score = context.SongVariantFromMidiFile(file);

        // a track per staff, a part per track
        Assert.Equal(2, file.Chunks.OfType<TrackChunk>().Count());
        Assert.Equal(2, score.Parts.Count);
        var (rh, lh) = (score.Parts[0].Staves.Single(), score.Parts[1].Staves.Single());

        // 96 bpm in 3/4, read back at 24 units a quarter
        var tempo = score.Parts[0].GetTempo(0);
        Assert.Equal(96, tempo.Bpm);
        Assert.Equal((3, 4), (tempo.TimeSignature.Numerator, tempo.TimeSignature.Denominator));
        // One 3/4 measure is 3 × 24 = 72 units, so measure n starts at 72n: 0, 72, 144, 216 and
        // 288 for five measures.
        Assert.Equal(new long[] { 0, 72, 144, 216, 288 }, rh.Measures.Select(m => m.BeatNumber));

        var first = rh.Measures[0].Marks;
        Assert.Equal(new[] { "G4", "B4", "D5" }, first.Select(m => m.NoteNames));
        Assert.Equal(new long[] { 0, 24, 48 }, first.Select(m => m.BeatNumber));
        Assert.All(first.SelectMany(m => m.Notes), n => Assert.Equal(24, n.BeatDuration));
        var bass = Assert.Single(Assert.Single(lh.Measures[0].Marks).Notes);
        // The bass G2 lasts 72 units, one whole 3/4 measure.
        Assert.Equal(("G2", 72L), (bass.NoteName, bass.BeatDuration));

        // the tie chain D5 (half, dotted half, quarter) is played once, as one note
        var d5 = rh.Notes.Where(n => n.NoteName == "D5" && n.BeatNumber >= 72 && n.BeatNumber < 288).ToList();
        // The D5 starts at 96 = 72 + 24, the second beat of measure 2, and lasts 48 + 72 + 24 =
        // 144 units: half, dotted half and quarter joined.
        Assert.Equal((96L, 144L), (Assert.Single(d5).BeatNumber, d5[0].BeatDuration));
        Assert.Equal("G4 B4 D5", Assert.Single(rh.Measures[4].Marks).NoteNames);
    }

    [Fact]
    public void AFileWithAChunkThatIsNoTrackIsRefused()
    {
        var file = new MidiFile();
        file.Chunks.Add(new TrackChunk());
        // A chunk that is not a track chunk is added beside a valid track, so only that chunk can
        // cause the refusal.
        file.Chunks.Add(new UnknownChunk("XFIH", Array.Empty<byte>()));

        Assert.Throws<MidiFormatException>(() => TestContexts.Root().SongVariantFromMidiFile(file));
    }
}
