/*
 * Builds score models by hand and checks the arithmetic that import, engraving and playback read
 * from them. It covers tie chains, pitch numbers, beat-to-time conversion across a tempo change,
 * key and time lookup by beat, and key signatures that round-trip through their numeric form. It
 * also covers scale and chord spelling, staff placement by clef, note values from beat units and
 * semitone counts. Each child model (staff, measure, mark, note) is created with an index id from
 * its parent and then added to the parent's list by hand.
 */
using System.Linq;
using IZ.Core;
using IZ.Core.Contexts;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Songs.Scores.Spans;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Time;
using Xunit;

namespace Veldetro.Tests.Songs;

public class ScoreModelTests
{
    [Fact]
    public void BuildsATwoStaffPartWithTiesKeysTimesAndTempos()
    {
        // as the MusicXML import builds a part: divisions 2 (eighth = 1), 3/4 in D major at 120 bpm, then
        // 2/4 at 60 bpm in F major from the third measure
        var score = TestContexts.Root().CreateModelId<Score>();
        // CreatePart does not put the part in the score; the Add on the next line does that.
        var part = score.CreatePart(InstrumentType.Piano);
        score.Parts.Add(part);
        // At two units per quarter, a 3/4 bar spans 6 units, which is why the measures below start
        // at beats 0, 6 and 12.
        part.SetDivisions(0, 2);
        part.SetTimeSignature(0, new TimeSignature(3, 4));
        part.SetBpm(0, 120);
        // Two fifths in major gives D, which the asserts later read back as "D major" with two
        // sharps.
        part.SetKeySignature(0, new KeySignature(CircleOfFifths.GetNoteProperNameByFifths(2, SongKeyMode.Major)));
        // Changes at beat 12 hold from the third measure onward; beat 11 still reads 3/4, 120 bpm
        // and D major.
        part.SetTimeSignature(12, new TimeSignature(2, 4));
        part.SetBpm(12, 60);
        part.SetKeySignature(12, new KeySignature("F major"));

        foreach (var staffIdx in new[] { 0, 1 })
        {
            var staff = part.CreateChildModelId<Staff, long>(staffIdx);
            part.Staves.Add(staff);
            foreach (var beat in new long[] { 0, 6, 12 })
            {
                // The measure's id is its index in the staff, taken before the measure is added.
                var measure = staff.CreateChildModelId<Measure, long>(staff.Measures.Count);
                measure.BeatNumber = beat;
                staff.Measures.Add(measure);
            }
        }

        // right hand: A4 dotted half tied over the bar to a quarter; left hand: a whole-bar D3 in each measure
        Note AddNote(Staff staff, int measureIdx, long beat, NoteLetter letter, ushort octave, long duration, ushort voice)
        {
            var measure = staff.Measures[measureIdx];
            var mark = measure.CreateChildModelId<Mark, long>(measure.Marks.Count);
            mark.BeatNumber = beat;
            mark.Voice = voice;
            measure.Marks.Add(mark);
            var note = mark.CreateChildModelId<Note, long>(0);
            note.NoteLetter = letter;
            note.NoteOctave = octave;
            note.BeatDuration = duration;
            // The fragment leaves out dots: 6 units at divisions 2 are three quarters, and the
            // last theory shows that 3 units at divisions 4 give a plain Eighth.
            note.BeatFragment = BeatFragments.FromMilliBeats(duration, 2);
            mark.Notes.Add(note);
            return note;
        }

        var (rh, lh) = (part.Staves[0], part.Staves[1]);
        var start = AddNote(rh, 0, 0, NoteLetter.A, 4, 6, 1);
        // The tie's continuation fills 2 units from the start of the second bar, so it ends at
        // beat 8, where the B4 begins.
        var stop = AddNote(rh, 1, 6, NoteLetter.A, 4, 2, 1);
        var after = AddNote(rh, 1, 8, NoteLetter.B, 4, 4, 1);
        foreach (var (m, beat) in new[] { (0, 0L), (1, 6L), (2, 12L) })
            AddNote(lh, m, beat, NoteLetter.D, 3, m == 2 ? 4 : 6, 5);
        // The tie is anchored at the first note's beat on the right-hand staff and names both
        // notes by score UUID. Its duration is the gap between the two note starts (6 - 0 = 6),
        // not the end of the second note.
        var tie = part.AddSpanType<SlipSpan>(start.BeatNumber, rh.Id);
        tie.Slip = SlipType.Tie;
        tie.StartId = start.GetScoreUuid();
        tie.StopId = stop.GetScoreUuid();
        tie.BeatDuration = stop.BeatNumber - start.BeatNumber;

        // tie chains, as the MIDI export reads them
        Staff.CreateTieChains(rh.Measures);
        Assert.Same(stop, start.TieEndNote);
        Assert.Same(start, stop.TieBeginNote);
        Assert.True(stop.Flags.IsTiedToPriorNote());
        Assert.False(start.Flags.IsTiedToPriorNote());
        // A note outside any tie is its own tie end.
        Assert.Same(after, after.TieEndNote);
        // The chain ends where the last tied note ends: 6 + 2 = 8.
        Assert.Equal(8, start.TieEndNote.GetBeatEndNumber());
        // Only the first note of a chain is played; the tied continuation's mark has no played
        // notes.
        Assert.Equal(new[] { start }, rh.Measures[0].Marks.SelectMany(m => m.PlayedNotes));
        Assert.Empty(rh.Measures[1].Marks[0].PlayedNotes);

        // pitches: A4 is MIDI 69, D3 is 50
        Assert.Equal(69, start.Pitch.ToSemitoneNumber());
        // D3 is MIDI 50, and 50 - 69 = -19.
        Assert.Equal(-19, lh.Notes.First().Pitch.GetSemitoneDistanceFrom(start.Pitch));

        // beat to time: 12 units (two 3/4 bars) at 120 bpm take 3 s; each later unit (an eighth) at 60 bpm takes 0.5 s
        Assert.Equal(0m, BeatToTime.GetTimeOfBeatNumber(part, 0));
        // At 120 bpm a quarter (2 units) lasts 0.5 s, so 6 units take 1.5 s.
        Assert.Equal(1.5m, BeatToTime.GetTimeOfBeatNumber(part, 6));
        Assert.Equal(3m, BeatToTime.GetTimeOfBeatNumber(part, 12));
        Assert.Equal(4m, BeatToTime.GetTimeOfBeatNumber(part, 14));
        // The inverse lookup lands on the same unit: 4 s is 3 s for the first 12 units plus 2
        // units at 0.5 s each.
        Assert.Equal(14, BeatToTime.GetBeatNumberAtTime(part, 4m));
        // Beat 13 lies after the change at 12, so it reads the second tempo.
        Assert.Equal(60, BeatToTime.GetTempoAtBeatNumber(part, 13).Bpm);

        // key and time at a beat, as the engraving reads them per measure
        Assert.Equal("D major", part.GetKeySignature(11).ToString());
        // D major's two sharps give Fifths 2, and F major's one flat gives -1.
        Assert.Equal(2, part.GetKeySignature(11).Fifths);
        Assert.Equal(-1, part.GetKeySignature(12).Fifths);
        // The second measure starts at beat 6, before the key change, so it keeps D major's F
        // sharp and C sharp.
        Assert.Equal(new[] { NoteProperName.FSharp, NoteProperName.CSharp }, rh.Measures[1].KeySignature.GetAccidentals());
        Assert.Equal(new TimeSignature(3, 4), rh.Measures[1].TimeSignature);
        Assert.Equal(new TimeSignature(2, 4), lh.Measures[2].TimeSignature);
        // Each measure's length follows the time signature at its beat: 3/4 is 6 units and 2/4 is
        // 4, for a part total of 6 + 6 + 4 = 16.
        Assert.Equal(new long[] { 6, 6, 4 }, lh.Measures.Select(m => m.BeatDuration));
        Assert.Equal(16, part.BeatDuration);
        // No clef was set on either staff, yet the first reads Treble and the second Bass.
        Assert.Equal(MusicClef.Treble, rh.GetClefAtBeat(3));
        Assert.Equal(MusicClef.Bass, lh.GetClefAtBeat(3));
    }

    [Theory]
    [InlineData(3, SongKeyMode.Major, "A", 3)]
    [InlineData(-6, SongKeyMode.Minor, "Eb", -6)]
    public void KeysFollowTheCircleOfFifthsAndSurviveTheirNumber(int fifths, SongKeyMode mode, string tonic, int accidentals)
    {
        // Three fifths in major give A with three sharps, and -6 in minor give Eb minor with six
        // flats.
        var key = new KeySignature(CircleOfFifths.GetNoteProperNameByFifths(fifths, mode), mode);
        Assert.Equal(tonic, key.Tonic.ToNoteString());
        // The accidental count has no sign, so it is multiplied by the sign of the expected value
        // to compare flats as negatives: 6 × -1 = -6.
        Assert.Equal(accidentals, key.GetAccidentals().Count * System.Math.Sign(accidentals));
        Assert.NotEqual(0, key.Numeric);
        // A key rebuilt from its Numeric form equals the original and keeps its fifths.
        Assert.Equal(key, new KeySignature(key.Numeric));
        Assert.Equal(fifths, new KeySignature(key.Numeric).Fifths);
    }

    [Fact]
    public void SpellsScalesAndChordsByTheirLetters()
    {
        // The lowercase, spaced name "b b major" is still read as B flat major.
        var bFlat = new KeySignature("b b major");
        Assert.Equal("Bb C D Eb F G A", bFlat.Scale.ToString());
        // D sharp is spelled by the scale's own letters, so in B flat it becomes E flat.
        Assert.Equal(NoteProperName.EFlat, bFlat.Scale.GetNoteProperName(NoteName.DSharp));
        Assert.Equal("#2", new KeySignature("C").Scale.GetNoteDegreeName(NoteName.DSharp, true));
        // G sharp in F major is named from the third degree (A) lowered, not from a raised second.
        Assert.Equal("b3", new KeySignature("F").Scale.GetNoteDegreeName(NoteName.GSharp, true));

        var chord = new Veldetro.Core.Skills.Chords.KeyedChord(NoteProperName.FSharp,
            Veldetro.Core.Sounds.Intervals.MusicIntervals.FromName("dominant", null), new KeySignature("B major"));
        // A dominant chord on F sharp, keyed to B major, spells its notes with sharps: F#, A#, C#,
        // E.
        Assert.Equal(new[] { "F#", "A#", "C#", "E" }, chord.Notes.Select(n => n.ToNoteString()));
        // Parse splits a chord name into its root and the rest of the symbol.
        Assert.Equal((NoteProperName.EFlat, "m7"), NoteProperNames.Parse("Ebm7"));
    }

    [Theory]
    [InlineData(ClefSign.G, NoteLetter.C, 4, -2, -2)]
    [InlineData(ClefSign.F, NoteLetter.C, 4, 10, 2)]
    [InlineData(ClefSign.C, NoteLetter.F, 3, 0, 0)]
    public void PlacesNotesOnTheStaffByClef(ClefSign sign, NoteLetter letter, int octave, int steps, int outside)
    {
        // The treble bottom line is E4, so C4 sits 2 steps below it and 2 outside the staff. On
        // the bass clef C4 is 10 steps up, 2 past the top line at step 8. On the C clef F3 is the
        // bottom line itself.
        Assert.Equal(steps, ClefSigns.GetStepsAboveBottomLine(sign, letter, octave));
        Assert.Equal(outside, ClefSigns.GetNumStepsOutsideStaves(sign, letter, octave));
    }

    [Theory]
    [InlineData(16, 4, BeatFragment.Whole, 0)]
    [InlineData(3, 4, BeatFragment.Eighth, 1)]
    public void ReadsNoteValuesFromBeatUnits(long beats, long divisions, BeatFragment fragment, int dots)
    {
        // With 16 units at 4 per quarter the note is 4 quarters (a whole note), and with 3 units
        // at 4 per quarter it is 0.75 quarter (a dotted eighth).
        var quarters = (double) beats / divisions;
        Assert.Equal(fragment, BeatFragments.FromMilliBeats(beats, divisions));
        // An eighth with one dot counts 0.5 × 1.5 = 0.75 quarters.
        Assert.Equal(quarters, BeatFragments.GetQuarterNoteCount(fragment, dots), 6);
        // NoteLength packs the fragment and dots into Value, and rebuilding it from Value returns
        // the same fragment.
        Assert.Equal(fragment, new NoteLength(new NoteLength(fragment, (byte) dots, 3).Value).BeatFragment);
    }

    [Fact]
    public void CountsSemitonesFromMiddleC()
    {
        // Semitone 60 is C4, which sets the octave numbering for the other asserts.
        var middleC = NotePitch.FromSemitoneNumber(60);
        Assert.Equal((NoteName.C, (ushort) 4), (middleC.NoteName, middleC.OctaveNum));
        Assert.Equal(21, NotePitch.FromNoteName(NoteName.A, 0).ToSemitoneNumber());
        // B sharp 3 lands on 60, the same key as middle C, because the octave follows the letter
        // B.
        Assert.Equal(60, NotePitch.FromNoteProperName(NoteProperName.BSharp, 3).ToSemitoneNumber());
        // Semitone 71 is B4, 11 above middle C.
        Assert.Equal(11, NotePitch.FromSemitoneNumber(71).GetSemitoneDistanceFrom(middleC));
    }
}
