/*
 * Tests grading over HTTP. Exercise reads the C major exercise file under the seeded score id.
 * Open begins a practice session and prepares the part in it. Finish sends the packed notes and
 * returns the server's result. The first test grades a played attempt live on the client, sends
 * it, and expects the server's attempt to match with no differences, then checks the skill score.
 * The second sends one long attempt, then expects preparing again in the same practice session to
 * be refused with the usage-cap reason.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using Veldetro.Core.Grading;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Recording;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Skills;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Xml.MusicXml;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>Grading over HTTP: a practice session, a part opened, an attempt sent; the user's skills and the daily cap.</summary>
[Collection(nameof(ApiClients))]
public class GradingApiTests
{
    private readonly ServerFixture _server;

    public GradingApiTests(ServerFixture server)
    {
        _server = server;
    }

    /// <summary>The C major exercise as the client stubs it: read from its file, under the id the server's seed gives it.</summary>
    private static ScorePart Exercise(IZContext client)
    {
        // The score is read from the same file the server seeds from.
        var path = Path.Combine(ServerFixture.Root, "server", "data", "exercises", "major-scale", "c-major.musicxml");
        var read = MusicXmlSongs.ScoreFromMusicXml(client, File.ReadAllBytes(path)).Score;
        // Giving the score the seeded id lets the server match the part sent by Open and Finish to
        // its own copy.
        var score = new Score { Context = client, Id = "major-scale-c-major", Parts = read.Parts.ToList() };
        // Each part is moved onto the new score, so the parts belong to the score carrying the
        // seeded id.
        foreach (var part in score.Parts)
            part.MoveToScore(score);
        return score.Parts.Single();
    }

    /// <summary>Begins a practice session and opens the part in it, as the client does before an attempt.</summary>
    private static async Task<UserScoreSession> Open(IZContext client, ScorePart part)
    {
        // GradePrepare needs a practice session id, so a practice session is begun first.
        var practice = await ZContexts.BeginRequest<GradeMutations>(client)
            .PracticeSessionBegin(new PracticeBeginArgs { Context = client, InstrumentType = InstrumentType.Piano }).Execute();
        return await ZContexts.BeginRequest<GradeMutations>(client).GradePrepare(new GradePrepareArgs
        {
            Context = client, PracticeSessionId = practice.Id, ScoreId = part.ScoreId, ScorePartId = part.Id,
        }).Execute();
    }

    private static Task<GradingResult> Finish(IZContext client, UserScoreSession session, GradingOptions options, IEnumerable<PlayedNote> notes)
        => ZContexts.BeginRequest<GradeMutations>(client).GradeFinish(new GradeFinishArgs
        {
            Context = client, ScoreSessionId = session.Id, Options = options, PackedNotes = notes.Select(n => n.Pack(false)).Distinct().ToList(),
        }).Execute().AsTask();

    [Fact]
    public async Task TheServerGradesAnAttemptAsTheClientGradedItLive()
    {
        var client = await _server.NewUser("gus_plays");
        var part = Exercise(client);
        var session = await Open(client, part);

        // the scale at 80 bpm (0.75 s a quarter), an F# for the F
        var live = client.CreateModelId<GradedAttempt>();
        live.LoadScorePartGrading(part, part.ToGradingOptions().WithSkillLevel(SkillLevel.Intermediate));
        // The C major scale from 60 to 72 with 66 (F#) in place of 65; note i starts at i × 0.75
        // s, so the starts run 0, 0.75, … 5.25.
        var played = new[] { 60, 62, 64, 66, 67, 69, 71, 72 }
            .Select((semitone, i) => new PlayedNote(client, NotePitch.FromSemitoneNumber(client, semitone), 80, i * 0.75m)).ToList();
        // The loop steps the clock by 0.05 s, as live playback would; decimal sums are exact, so
        // each start matches a step; for example, 2.25 is reached after 65 steps from −1.
        for (var t = -1m; t <= 7m; t += 0.05m)
        {
            foreach (var note in played.Where(n => n.TimeStart == t))
                live.AddPlayedNote(note, true);
            // Each note is released 0.5 s after its start, with TimeEnd set before the release is
            // added.
            foreach (var note in played.Where(n => n.TimeStart + 0.5m == t))
            {
                note.TimeEnd = t;
                live.AddPlayedNote(note, false);
            }
            live.UpdateCurrentBeatTime(t);
        }
        // The same closing steps the client runs when an attempt ends, so the live result can be
        // compared with the server's.
        live.OnEnding();
        live.RemoveExtraGrades();
        live.RollupRange();

        var result = await Finish(client, session, live.Options, live.PlayedNotes);

        // Seven of the eight scale notes are hit; the F# counts as one extra note.
        Assert.Equal((7u, 8u, 1u), (result.Attempt.NotesHit, result.Attempt.NoteCount, result.Attempt.NotesExtra));
        Assert.Empty(Veldetro.Core.Grading.Graded.Grading.Diff(live, result.Attempt));
        var skill = Assert.Single(await ZContexts.BeginRequest<SkillQuery>(client)
            .GetSkillScores(new List<string> { part.ScoreId }, part.Instrument).Execute());
        // A single skill score for the exercise, showing one play of its first playable.
        Assert.Equal((0L, 1), (skill.PlayableIndex, skill.PlayCount));
    }

    [Fact]
    public async Task APlayerPastTheDailyCapIsRefusedWithTheReasonTheClientMaps()
    {
        var client = await _server.NewUser("hal_plays_long");
        var part = Exercise(client);
        var session = await Open(client, part);
        // The second note starts 1300 s after the first, so the attempt lasts over 21 minutes.
        var notes = new[] { (60, 0m), (72, 1300m) }
            .Select(n => new PlayedNote(client, NotePitch.FromSemitoneNumber(client, n.Item1), 80, n.Item2) { TimeEnd = n.Item2 + 0.5m });

        // one long attempt uses up the free minutes of the day (the billing stand-in: no subscription)
        var result = await Finish(client, session, part.ToGradingOptions().WithSkillLevel(SkillLevel.Beginner), notes);
        Assert.True(result.Session.Minutes > Veldetro.Core.Users.Stats.TuneUserStats.FreeMinutesPerDay);

        // Preparing again in the same practice session after the cap is passed must fail, and the
        // reason string must parse as the usage-cap value.
        var reason = await ApiClients.Refusal(ZContexts.BeginRequest<GradeMutations>(client).GradePrepare(new GradePrepareArgs
        {
            Context = client, PracticeSessionId = session.PracticeSessionId, ScoreId = part.ScoreId, ScorePartId = part.Id,
        }).Execute());
        Assert.Equal(TuneErrorReason.UsageCap, Enum.Parse<TuneErrorReason>(reason));
    }
}
