/*
 * Grades played notes against a two-measure C-major melody from inline MusicXml, in one pass with
 * ScorePart.Grade or live through a GradedAttempt fed note by note as its beat time advances. Beat
 * numbers count MusicXml divisions, two per quarter, so the first measure spans beats 0 to 8 and
 * the second 8 to 16. The tests cover wrong, late and extra notes, wait-for-me mode, drill-downs
 * into a weak measure, and a client attempt agreeing with the server's regrade.
 */
using System.Linq;
using System.Text;
using IZ.Core;
using IZ.Core.Contexts;
using Veldetro.Core.Grading;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Recording;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Xml.MusicXml;
using Xunit;

namespace Veldetro.Tests.Grading;

public class GradingTests
{
    // C4 D4 E4 F4 | G4 A4 B4 C5, quarter notes at 60 bpm: one second a note, half a second either side to hit it
    internal const string TwoMeasures = """
        <?xml version="1.0" encoding="UTF-8"?>
        <score-partwise version="4.0">
          <work><work-title>Steps</work-title></work>
          <part-list><score-part id="P1"><part-name>Piano</part-name></score-part></part-list>
          <part id="P1">
            <measure number="1">
              <attributes><divisions>2</divisions><key><fifths>0</fifths></key><time><beats>4</beats><beat-type>4</beat-type></time><clef><sign>G</sign><line>2</line></clef></attributes>
              <direction><direction-type><metronome><beat-unit>quarter</beat-unit><per-minute>60</per-minute></metronome></direction-type><sound tempo="60"/></direction>
              <note><pitch><step>C</step><octave>4</octave></pitch><duration>2</duration><voice>1</voice><type>quarter</type></note>
              <note><pitch><step>D</step><octave>4</octave></pitch><duration>2</duration><voice>1</voice><type>quarter</type></note>
              <note><pitch><step>E</step><octave>4</octave></pitch><duration>2</duration><voice>1</voice><type>quarter</type></note>
              <note><pitch><step>F</step><octave>4</octave></pitch><duration>2</duration><voice>1</voice><type>quarter</type></note>
            </measure>
            <measure number="2">
              <note><pitch><step>G</step><octave>4</octave></pitch><duration>2</duration><voice>1</voice><type>quarter</type></note>
              <note><pitch><step>A</step><octave>4</octave></pitch><duration>2</duration><voice>1</voice><type>quarter</type></note>
              <note><pitch><step>B</step><octave>4</octave></pitch><duration>2</duration><voice>1</voice><type>quarter</type></note>
              <note><pitch><step>C</step><octave>5</octave></pitch><duration>2</duration><voice>1</voice><type>quarter</type></note>
            </measure>
          </part>
        </score-partwise>
        """;

    [Fact]
    public void GradesAWrongALateAndAnExtraNote()
    {
        var part = LoadPart(TwoMeasures);
        var firstMeasure = part.ToGradingOptions().WithSkillLevel(SkillLevel.UpperIntermediate);
        // Stopping at beat 8 and measure index 0 grades the first measure only, four expected
        // notes.
        firstMeasure.BeatStop = 8;
        firstMeasure.MeasureStop = 0;

        var attempt = part.Grade(firstMeasure,
            Played(part, 60, 0.00m, 0.90m), // C on time
            Played(part, 63, 1.00m, 1.90m), // D# for D: wrong
            Played(part, 64, 2.25m, 2.90m), // E a quarter of a second late
            Played(part, 65, 3.00m, 3.90m), // F on time
            Played(part, 67, 3.40m, 3.60m)); // G: extra

        Assert.Equal(4u, attempt.NoteCount);
        Assert.Equal(3u, attempt.NotesHit);
        // Both the wrong D# and the G pressed during F count as extra: 2.
        Assert.Equal(2u, attempt.NotesExtra);
        var notes = attempt.AllMarks.SelectMany(m => m.GradedNotes).OrderBy(n => n.ExpectedAttackTime).ToList();
        Assert.Equal(new[] { true, false, true, true }, notes.Select(n => n.IsHit));
        Assert.True(notes[1].IsMissed);

        // timing is the signed difference at the real pace: 0.25 score seconds late at 80% speed
        Assert.Equal(0m, notes[0].TimingAttack);
        // 0.25 / 0.8 = 0.3125.
        Assert.Equal(0.3125m, notes[2].TimingAttack);
        Assert.True(attempt.TimingAttack > 0);
        // Half marks for the late E; the on-time C and F are worth 10000 each, as the mean below
        // confirms.
        Assert.Equal((short)5000, notes[2].Timing);

        // 3 hit of 4 expected plus 2 extra; timing the mean of the hits; score 60% accuracy, 40% timing
        Assert.Equal((short)5000, attempt.Accuracy);
        Assert.Equal((short)8333, attempt.Timing);
        Assert.Equal((short)6333, attempt.Score);
        Assert.True(attempt.IsRepeat);
        var measure = Assert.Single(Assert.Single(attempt.Staves).GradedMeasures);
        // With a single measure graded, its grade equals the attempt's.
        Assert.True(Veldetro.Core.Grading.Graded.Grading.EqualGrade(attempt, measure));
        Assert.Equal(attempt.Points, notes.Aggregate(0UL, (sum, n) => sum + n.Points));
        // Every played note is kept, the wrong and extra ones included: five.
        Assert.Equal(5, attempt.PlayedNotes.Count);
    }

    [Fact]
    public void WaitingForThePlayerMovesOnOnlyForTheRightKeys()
    {
        var part = LoadPart(TwoMeasures);
        var options = part.ToGradingOptions().WithSkillLevel(SkillLevel.MelodyIntro);
        var attempt = part.Context.CreateModelId<GradedAttempt>();
        attempt.LoadScorePartGrading(part, options);
        // MelodyIntro lets the player set the pace, and the timer starts at beat 0.
        Assert.True(attempt.WaitForMe);
        Assert.Equal(0L, attempt.Timer.CurrentBeat);

        attempt.AddPlayedNote(Played(part, 60, 10m, null), true);
        // The right C4 moves the timer one quarter on: two divisions, so beat 2.
        Assert.Equal(2L, attempt.Timer.CurrentBeat);
        // E4 is wrong at beat 2, so the timer stays put, the note is graded as extra, and D4 (62)
        // is still the only note it waits for.
        var wrong = attempt.AddPlayedNote(Played(part, 64, 30m, null), true);
        Assert.Equal(2L, attempt.Timer.CurrentBeat);
        Assert.Single(wrong.ExtraNotes);
        Assert.Equal(62, Assert.Single(attempt.Timer.PossibleNotes).ExpectedNote.Pitch.ToSemitoneNumber());

        // Every note gets the same 40-second time, which shows that timing plays no part here.
        foreach (var semitone in new[] { 62, 64, 65, 67, 69, 71, 72 })
            attempt.AddPlayedNote(Played(part, semitone, 40m, null), true);
        attempt.OnEnding();

        Assert.True(attempt.IsAttemptComplete);
        Assert.Equal(8u, attempt.NotesHit);
        Assert.Equal(1u, attempt.NotesExtra);
        // the player sets the pace: only accuracy counts
        Assert.Equal(attempt.Accuracy, attempt.Score);
        // Eight hits over eight expected notes plus one extra: 8 / 9 gives 8888.
        Assert.Equal((short)8888, attempt.Score);
    }

    [Fact]
    public void AWeakMeasureIsDrilledDownAndTheAttemptEndsBeforeIt()
    {
        var part = LoadPart(TwoMeasures);
        var options = part.ToGradingOptions().WithSkillLevel(SkillLevel.Expert);
        var attempt = part.Context.CreateModelId<GradedAttempt>();
        attempt.LoadScorePartGrading(part, options);

        // the first measure is played well, the second not at all
        foreach (var (semitone, at) in new[] { (60, 0m), (62, 1m), (64, 2m), (65, 3m) })
        {
            // The beat time is moved before each note, so the note is graded against the beat it
            // falls on.
            attempt.UpdateCurrentBeatTime(at);
            attempt.AddPlayedNote(Played(part, semitone, at, at + 0.9m), true);
        }

        // At 5 s the second measure has just begun and nothing is pending; by 7.6 s most of its
        // notes have passed unplayed and a drill-down is pending.
        attempt.UpdateCurrentBeatTime(5m);
        Assert.False(attempt.HasPendingDrillDown);
        attempt.UpdateCurrentBeatTime(7.6m);
        Assert.True(attempt.HasPendingDrillDown);
        var drill = attempt.LastGrade.DrillDown;
        // The drill-down targets measure index 1, beats 8 to 16, as its first drill-down attempt
        // and not the entire playable.
        Assert.Equal(1L, drill.MeasureRange.Minimum);
        Assert.Equal(8L, drill.Options.BeatStart);
        Assert.Equal(16L, drill.Options.BeatStop);
        Assert.Equal(1, drill.Options.DrillDownAttempt);
        Assert.False(drill.Options.IsEntirePlayable);

        // the drill-down attempt: poor, then good
        var poor = part.Grade(drill.Options, Played(part, 67, 4m, 4.5m));
        // A poor drill-down grade is repeated, which raises the drill-down attempt to 2.
        var again = drill.AsRepeat(poor);
        Assert.Equal(2, again.Options.DrillDownAttempt);
        // The four notes of measure 2, each starting on its second from 4 to 7 and held 0.9 s.
        var good = part.Grade(again.Options, new[] { 67, 69, 71, 72 }.Select((s, i) => Played(part, s, 4 + i, 4.9m + i)).ToArray());
        Assert.True(good.IsLevelUp);
        // After a level-up there is nothing left to repeat.
        Assert.Null(again.AsRepeat(good));
    }

    [Fact]
    public void AnAttemptStoppedForADrillDownIsGradedUpToTheMeasureNotReached()
    {
        var part = LoadPart(TwoMeasures);
        var attempt = part.Context.CreateModelId<GradedAttempt>();
        attempt.LoadScorePartGrading(part, part.ToGradingOptions().WithSkillLevel(SkillLevel.Expert));
        // nothing of the first measure is hit (a wrong key near its last note), so a drill-down stops the attempt
        attempt.AddPlayedNote(Played(part, 72, 3.2m, 3.3m), true);
        attempt.UpdateCurrentBeatTime(3.6m);
        Assert.True(attempt.HasPendingDrillDown);
        attempt.OnEnding();

        // After RemoveExtraGrades the options end at the first measure, the one reached before the
        // drill-down stopped play, and only its four notes count.
        attempt.RemoveExtraGrades();

        Assert.Equal(8L, attempt.Options.BeatStop);
        Assert.Equal(0L, attempt.Options.MeasureStop);
        Assert.Equal(4u, attempt.NoteCount);
        Assert.Equal(0u, attempt.NotesHit);
        Assert.Equal(1u, attempt.NotesExtra);

        // the server grades the notes sent with the options sent alike
        var server = part.Grade(attempt.Options, attempt.PlayedNotes.Select(n => new PlayedNote(part.Context, n.Pack(false), "a")).ToArray());
        Assert.Empty(Veldetro.Core.Grading.Graded.Grading.Diff(attempt, server));
    }

    /// <summary>The two measures played right: each note on its beat, held 0.9 s.</summary>
    internal static PlayedNote[] PlayedRight(ScorePart part)
        => new[] { 60, 62, 64, 65, 67, 69, 71, 72 }.Select((semitone, i) => Played(part, semitone, i, i + 0.9m)).ToArray();

    internal static PlayedNote Played(ScorePart part, int semitone, decimal start, decimal? end)
        => new(part.Context, NotePitch.FromSemitoneNumber(part.Context, semitone), 80, start) { TimeEnd = end };

    internal static ScorePart LoadPart(string musicXml, IZContext context = null)
    {
        // A fresh root context is made unless the caller passes one to share, as Setup does so
        // that it can store the part.
        context ??= TestContexts.Root();
        return MusicXmlSongs.ScoreFromMusicXml(context, Encoding.UTF8.GetBytes(musicXml)).Score.Parts.Single();
    }
}
