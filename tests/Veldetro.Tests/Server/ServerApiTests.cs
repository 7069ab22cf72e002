/*
 * Tests the server's main jobs over HTTP. It covers signing up and logging in, a refused log-in,
 * finding an uploaded MusicXML score in the user's list and by search, a seeded web page, and the
 * seeded synths. A final test checks that a score read from the server matches the same file read
 * on the client. Each test builds clients from the shared fixture, and NewUser gives each test its
 * own user.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Auth;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Args;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Synths;
using Veldetro.Core.WebPages;
using Veldetro.Core.Xml.MusicXml;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>The server's jobs over HTTP: sign-up and log-in, an upload found again, a seeded web page, the seeded synths, a score as the client reads it.</summary>
[Collection(nameof(ApiClients))]
public class ServerApiTests
{
    private readonly ServerFixture _server;

    public ServerApiTests(ServerFixture server)
    {
        _server = server;
    }

    [Fact]
    public async Task ASignedUpUserLogsInAndIsTheCurrentUser()
    {
        // Signs up, then logs in from a new anonymous client, so the session checked comes from
        // Login.
        await _server.NewUser("ada_plays");

        var session = await ZContexts.BeginRequest<AuthMutation>(_server.Client())
            .Login(new LoginArgs { Username = "ada_plays", Password = "a password" }, ApiClients.Install).Execute();
        // A client built with the log-in session must be recognised as that user.
        var user = await ZContexts.BeginRequest<AuthQuery>(_server.Client(session)).CurrentUser(ApiClients.Install).Execute();

        Assert.False(string.IsNullOrEmpty(session.Token));
        Assert.Equal(("ada_plays", session.UserId), (user.Username, user.Id));
    }

    [Fact]
    public async Task LoggingInWithAWrongPasswordIsRefused()
    {
        await _server.NewUser("bo_plays");

        // A wrong password must fail with the reason "Unauthorized".
        Assert.Equal("Unauthorized", await ApiClients.Refusal(ZContexts.BeginRequest<AuthMutation>(_server.Client())
            .Login(new LoginArgs { Username = "bo_plays", Password = "the wrong one" }, ApiClients.Install).Execute()));
    }

    [Fact]
    public async Task AnUploadedMusicXmlFileIsAmongMyScoresAndFoundBySearch()
    {
        var client = await _server.NewUser("cy_plays");
        var xml = await File.ReadAllBytesAsync(Path.Combine(ServerFixture.Root, "server", "data", "scores", "melody.musicxml"));

        // The file goes up as a multipart upload together with its title.
        var import = await ZContexts.BeginRequest<SongsMutation>(client)
            .ScoreUpload(new FileUploadArg("melody.musicxml", xml, "application/xml"), new ScoreUploadArgs { Title = "Cy's Tune" }).Execute();
        var mine = await ZContexts.BeginRequest<SongsQuery>(client).MyScores().Execute();
        // The lower-case query "cy's" must still find the score titled "Cy's Tune".
        var found = await ZContexts.BeginRequest<SongsQuery>(client).SearchScores(new SearchSongsArgs { Query = "cy's" }).Execute();

        // The user is new, so the upload must be the only score in their list.
        var score = Assert.Single(mine);
        Assert.Equal((import.Song.Id, "Cy's Tune"), (score.Id, score.Title));
        Assert.Equal(score.Id, Assert.Single(found).Id);
    }

    [Fact]
    public async Task ASeededWebPageIsServedWithItsSections()
    {
        // The page is asked for by its path "/help" and comes back with id "help".
        var page = await ZContexts.BeginRequest<WebPageQuery>(_server.Client()).GetWebPage("/help").Execute(ApiFormat.Full);

        Assert.Equal(("help", "Help"), (page.Id, page.Title));
        // Section headings are compared in the order given by each section's Order.
        Assert.Equal(new[] { "Getting Started", "Instruments", "Uploading Scores" }, page.Sections.OrderBy(s => s.Order).Select(s => s.Heading));
    }

    [Fact]
    public async Task TheSeededSynthsAreServed()
    {
        var synths = await ZContexts.BeginRequest<SynthQuery>(_server.Client()).GetSynths().Execute();

        // Synth file ids from all sections are sorted, so the check does not depend on the order
        // the server returns them in.
        Assert.Equal(new[] { "GeneralUserGS-000-000-Stereo_Grand", "GeneralUserGS-000-115-Wood_Block" },
            synths.SelectMany(s => s.Sections).Select(s => s.SynthFileId).OrderBy(id => id));
    }

    [Fact]
    public async Task AScoreReadByTheClientKeepsItsPitchesBeatsKeysAndChunks()
    {
        var xml = await File.ReadAllBytesAsync(Path.Combine(ServerFixture.Root, "server", "data", "scores", "piano.musicxml"));
        // The client's own reading of the file, used as the expected result.
        var imported = MusicXmlSongs.ScoreFromMusicXml(_server.Client(), xml).Score;

        // as my music plays a listed score: found in a list, then loaded with its parts
        var listed = await ZContexts.BeginRequest<SongsQuery>(_server.Client()).SearchScores(new SearchSongsArgs { Query = "waltz" }).Execute();
        var read = await ZContexts.BeginRequest<SongsQuery>(_server.Client()).GetScore(Assert.Single(listed).Id).Execute(ApiFormat.Score);

        // One line per note: staff id, name, beat fragment and dots, start beat and duration, key
        // signature, and the measure's playable index; comparing the sequences also checks their
        // order.
        static IEnumerable<string> Notes(Score score) => score.Parts.SelectMany(p => p.Staves).SelectMany(s => s.Notes).Select(n =>
            $"{n.MarkMeasureStaffId} {n.NoteName} {n.BeatFragment}.{n.DotCount} @{n.BeatNumber}+{n.BeatDuration} {n.Mark.KeySignature} {n.MarkMeasure.PlayableIndex}");
        Assert.Equal(Notes(imported), Notes(read));
        // For example, "1 G2 Half.1 @0+6 G major 1" is a dotted half G2 on staff 1, starting at
        // beat 0 and lasting 6, in G major, in playable measure 1.
        Assert.Contains("1 G2 Half.1 @0+6 G major 1", Notes(read));
    }
}
