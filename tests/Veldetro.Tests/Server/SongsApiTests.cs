/*
 * Runs the songs root fields against a running server. One test uploads a MusicXML score,
 * reimports it from its stored upload path, and checks that only its owner may delete it. The
 * other test reads seeded sheet music by artist and title slugs and searches by classification.
 * Each call opens a request with ZContexts.BeginRequest on a mutation or query type and runs it
 * with Execute, and ApiClients.Refusal turns a refused call into its error name.
 */
using System.IO;
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Args;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>The songs root fields over HTTP (upload, my scores and search: ServerApiTests).</summary>
[Collection(nameof(ApiClients))]
public class SongsApiTests
{
    /// <summary>
    /// xUnit supplies this through the ApiClients collection, so every test in this class works
    /// against the same server and creates users under names of its own.
    /// </summary>
    private readonly ServerFixture _server;

    public SongsApiTests(ServerFixture server)
    {
        _server = server;
    }

    [Fact]
    public async Task AReimportReplacesTheUploadedScoreAndOnlyItsOwnerDeletesIt()
    {
        var owner = await _server.NewUser("eve_uploads");
        var other = await _server.NewUser("fay_watches");
        var xml = await File.ReadAllBytesAsync(Path.Combine(ServerFixture.Root, "server", "data", "scores", "melody.musicxml"));
        var first = await ZContexts.BeginRequest<SongsMutation>(owner)
            .ScoreUpload(new FileUploadArg("tune.musicxml", xml, "application/xml")).Execute();

        // the stored file is the user's upload
        var again = await ZContexts.BeginRequest<SongsMutation>(owner)
            .ScoreImport($"users/{owner.CurrentIdentity.UserId}/uploads/tune.musicxml").Execute();
        var score = Assert.Single(await ZContexts.BeginRequest<SongsQuery>(owner).MyScores().Execute());
        // The reimport yields a new song id, yet MyScores still holds a single score, so the
        // import replaced the first upload instead of adding a second one.
        Assert.NotEqual(first.Song.Id, again.Song.Id);
        // The title comes from the file's contents, not from the upload name "tune.musicxml".
        Assert.Equal((again.Song.Id, "Morning Steps"), (score.Id, score.Title));

        // The other user's refusal must leave the score in place, because the owner's delete on
        // the next line needs it.
        Assert.Equal("Unauthorized", await ApiClients.Refusal(ZContexts.BeginRequest<SongsMutation>(other).ScoreDelete(score.Id).Execute()));
        await ZContexts.BeginRequest<SongsMutation>(owner).ScoreDelete(score.Id).Execute();
        Assert.Empty(await ZContexts.BeginRequest<SongsQuery>(owner).MyScores().Execute());
        // A lookup of the deleted score is refused as "NotFound" rather than returning nothing.
        Assert.Equal("NotFound", await ApiClients.Refusal(ZContexts.BeginRequest<SongsQuery>(owner).GetScore(score.Id).Execute()));
    }

    [Fact]
    public async Task SeededSheetMusicIsFoundByItsArtistAndTitle()
    {
        var score = await ZContexts.BeginRequest<SongsQuery>(_server.Client()).GetSheetMusic("ada-lindqvist", "little-waltz-in-g").Execute();
        var exercises = await ZContexts.BeginRequest<SongsQuery>(_server.Client())
            .SearchSongs(new SearchSongsArgs { Classifications = { SongClassification.Exercise } }).Execute();

        // The id is "piano" and not either slug, while the title is read back in title case.
        Assert.Equal(("piano", "Little Waltz In G"), (score.Id, score.Title));
        // Exactly one seeded song carries the Exercise classification.
        Assert.Equal("major-scale", Assert.Single(exercises).Id);
    }
}
