/*
 * Drives a client host against the test server with scripted commands (clicks, list selections,
 * key presses, waits) and asserts on text dumps of its visible UI. Each test signs up and logs in
 * its own user. It then opens something to play through OpenInPlay, which answers the first-time
 * instrument prompt with a C4 key. Last, it checks the step names, outcome labels and counters
 * shown. The upload test hands its MusicXml file to the client through a process-wide environment
 * variable, which it clears in a finally block.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Veldetro.Tests.Client;

/// <summary>Playing on the host as a person does: a score of my music, the exercises by key and sheet music, a lesson's challenge.</summary>
public partial class ClientJobTests
{
    /// <summary>A one-measure tune of my own: D4, F#4, A4, D5 in quarters.</summary>
    private const string EveningWalk = """
        <?xml version="1.0" encoding="UTF-8"?>
        <score-partwise version="4.0">
          <work><work-title>Evening Walk</work-title></work>
          <part-list><score-part id="P1"><part-name>Piano</part-name></score-part></part-list>
          <part id="P1"><measure number="1">
            <attributes><divisions>1</divisions><key><fifths>0</fifths></key><time><beats>4</beats><beat-type>4</beat-type></time><clef><sign>G</sign><line>2</line></clef></attributes>
            <note><pitch><step>D</step><octave>4</octave></pitch><duration>1</duration><voice>1</voice><type>quarter</type></note>
            <note><pitch><step>F</step><alter>1</alter><octave>4</octave></pitch><duration>1</duration><voice>1</voice><type>quarter</type></note>
            <note><pitch><step>A</step><octave>4</octave></pitch><duration>1</duration><voice>1</voice><type>quarter</type></note>
            <note><pitch><step>D</step><octave>5</octave></pitch><duration>1</duration><voice>1</voice><type>quarter</type></note>
          </measure></part>
        </score-partwise>
        """;

    /// <summary>Opens the selected score in play: a key chooses the instrument the first time, then the begin-play prompt shows.</summary>
    private static string OpenInPlay(ClientHost host, string command)
    {
        // The C4 press answers the instrument choice only on a user's first open; the trailing
        // wait gives the begin-play prompt time to show before the dump is read.
        host.Send(command, "wait 3", "key C4 on", "key C4 off", "wait 2");
        return host.Dump();
    }

    [Fact]
    public async Task MyUploadedScoreIsPlayedKeyByKeyToItsAttemptScoreAndTheNextAttempt()
    {
        await SignUp("pia_plays");
        var file = Path.Combine(Directory.CreateTempSubdirectory("upload").FullName, "evening-walk.xml");
        await File.WriteAllTextAsync(file, EveningWalk);
        // The file written above reaches the client only through this variable, so it is set
        // before the host starts and the upload button is clicked.
        Environment.SetEnvironmentVariable("VELDETRO_OPEN_FILE", file);
        try
        {
            using var host = new ClientHost(_server);
            LogIn(host, "pia_plays");
            host.Send("open /", "click uploadStartBtn", "wait 2");
            Assert.Contains("Label#name \"Evening Walk\"", host.Dump());

            // Selecting entry 0 opens the uploaded score, whose first step is the melody.
            Assert.Contains("Label#nextText.h2 \"Next Up: Melody\"", OpenInPlay(host, "select scoreList 0"));
            // the melody waits for each key: a wrong F among the right ones
            host.Send("click nextBtn", "key D4 on", "key D4 off", "key F4 on", "key F4 off", "key F#4 on", "key F#4 off",
                "key A4 on", "key A4 off", "key D5 on", "key D5 off", "wait 3");
            var after = host.Dump();
            // The melody waits for the player, so only accuracy counts: four hits over four
            // expected notes plus one extra gives 4 / 5 = 80, too low to pass, so a replay is
            // offered.
            Assert.Contains("Label#outcomeTitle.h1 \"Let's try again...\"", after);
            Assert.Contains("Label#percent \"80\"", after);
            Assert.Contains("Label#extraLabel \"1 <sup>ex.</sup>\"", after);
            Assert.Contains("Label#nextText.h2 \"Re-Play: Melody\"", after);
        }
        finally
        {
            // Cleared even when an assert fails, because the variable is process-wide and shared
            // with the other tests.
            Environment.SetEnvironmentVariable("VELDETRO_OPEN_FILE", null);
        }
    }

    [Fact]
    public async Task AnExerciseChosenByKeyAndSheetMusicOpenInPlay()
    {
        await SignUp("eli_plays");
        using var host = new ClientHost(_server);
        LogIn(host, "eli_plays");
        // Entry 9 of the key dropdown narrows the major-scale list to G, as the asserts below
        // show.
        host.Send("open exercises/major-scale", "select keyDropdown 9", "wait 1");
        var exercises = host.Dump();
        Assert.Contains("Button#selectBtn \"G Major Scale\"", exercises);
        Assert.DoesNotContain("C Major Scale", exercises);
        var exercise = OpenInPlay(host, "click selectBtn");
        Assert.Contains("Label#title \"G Major Scale\"", exercise);
        Assert.Contains("Label#nextText.h2 \"Next Up: Melody\"", exercise);

        // leaving at the prompt quits the play; the song is found from the side menu's Sheet Music by its artist, and its play button plays it
        host.Send("click hamburgerBtn", "select list 3", "wait 1", "click sheet-music/ada-lindqvist", "wait 1", "click sheet-music/ada-lindqvist/morning-steps", "wait 2");
        Assert.Contains("Label#title.h1 \"Morning Steps\"", host.Dump());
        host.Send("click playBtn", "wait 3");
        var song = host.Dump();
        Assert.Contains("Label#title \"Morning Steps\"", song);
        Assert.Contains("Label#nextText.h2 \"Next Up: Melody\"", song);
    }

    [Fact]
    public async Task APausedPlayIsQuitAndTheNextPlayWaitsForResume()
    {
        await SignUp("max_plays");
        using var host = new ClientHost(_server);
        LogIn(host, "max_plays");
        host.Send("open exercises/major-scale", "wait 1");
        OpenInPlay(host, "click selectBtn");
        // Pausing and then exiting quits the first play. Opening the exercise again and pressing
        // next starts the new play paused, so the C4 press that follows is not counted.
        host.Send("click nextBtn", "click pauseButton", "click exitButton", "wait 2", "click selectBtn", "wait 3", "click nextBtn", "key C4 on", "key C4 off", "wait 1");
        var paused = host.Dump();
        Assert.Contains("Button#playButton \"Resume\"", paused);
        Assert.Contains("; 0h; 0e; ", paused);

        // After Resume the same key press counts: the first counter in the dump moves from 0 to 1.
        host.Send("click playButton", "key C4 on", "key C4 off", "wait 1");
        var resumed = host.Dump();
        Assert.Contains("Button#pauseButton \"Pause\"", resumed);
        Assert.Contains("; 1h; 0e; ", resumed);
    }

    [Fact]
    public async Task ALessonStepsChallengePlaysItsExerciseFromItsStartingLevel()
    {
        await SignUp("cam_plays");
        using var host = new ClientHost(_server);
        LogIn(host, "cam_plays");
        host.Send("open lessons/major-scale/play", "wait 1");
        // The challenge starts at its own level, so the first step shown is Total Beginner rather
        // than Melody.
        var challenge = OpenInPlay(host, "click primaryBtn");
        Assert.Contains("Label#title \"C Major Scale\"", challenge);
        Assert.Contains("Label#nextText.h2 \"Next Up: Total Beginner\"", challenge);
    }
}
