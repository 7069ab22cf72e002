using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using IZ.Client;
using IZ.Client.Queries;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Server;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using Veldetro.Core.Auth;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Args;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Synths;
using Veldetro.Core.Types;
using Veldetro.Core.WebPages;
using Veldetro.Core.Xml.MusicXml;
using Veldetro.Server;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>The server as its program starts it (settings file, seeds), on a free port, over a copy of its data folder.</summary>
public class ServerFixture : IAsyncLifetime
{
    public static string Root { get; } = FindRoot();

    public ZApiHost Host { get; private set; }

    public async Task InitializeAsync()
    {
        var data = Directory.CreateTempSubdirectory("server-data").FullName;
        CopyFolder(Path.Combine(Root, "server", "data"), data);
        Host = await Program.CreateHost(Path.Combine(Root, "server", "appsettings.json"), s =>
        {
            s.Port = 0;
            s.DataFolder = data;
        });
        await Host.StartAsync();
    }

    public async Task DisposeAsync() => await Host.StopAsync();

    private static void CopyFolder(string from, string to)
    {
        foreach (var dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            Directory.CreateDirectory(dir.Replace(from, to));
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            File.Copy(file, file.Replace(from, to));
    }

    private static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Veldetro.sln")))
            dir = dir.Parent;
        return dir?.FullName ?? throw new DirectoryNotFoundException("Veldetro.sln not found above " + AppContext.BaseDirectory);
    }
}

public class ServerApiTests : IClassFixture<ServerFixture>
{
    private readonly ServerFixture _server;

    public ServerApiTests(ServerFixture server)
    {
        _server = server;
    }

    /// <summary>Posts an operation as the client's transport does: multipart operations, map and files, session headers.</summary>
    private class HttpConnection : IHttpConnection
    {
        public IZContext Context { get; set; }

        public async IAsyncEnumerable<Response<JsonDocument>> ExecuteAsync(OperationRequest request)
        {
            var (req, uploads) = request.ToGraphRequest();
            var form = new MultipartFormDataContent
            {
                { new StringContent(req.ToPayload(), Encoding.UTF8), "operations" },
                { new StringContent("{ " + string.Join(", ", request.Files.Where(f => f.Value.HasValue).Select((f, i) => $"\"{i}\": [\"{f.Key}\"]")) + " }"), "map" },
            };
            for (var i = 0; i < uploads.Count; i++)
                form.Add(new StreamContent(uploads[i].OpenReadStream()), i.ToString(), uploads[i].Name);
            var message = new HttpRequestMessage(HttpMethod.Post, Context.App.Gql) { Content = form };
            foreach (var (key, value) in ZQueries.GetHeaders(Context, null))
                message.Headers.TryAddWithoutValidation(key, value);
            using var http = new HttpClient();
            var response = await http.SendAsync(message);
            yield return new Response<JsonDocument>(JsonDocument.Parse(await response.Content.ReadAsStringAsync()), null);
        }
    }

    /// <summary>A client of the server, signed in with the session when one is given.</summary>
    private IZContext Client(IZSession session = null)
    {
        var typeMap = new TuneTypeMap();
        var connection = new HttpConnection();
        var services = new ServiceCollection().AddSingleton<IZTypeMap>(typeMap).AddSingleton<IHttpConnection>(connection).BuildServiceProvider();
        var app = new ZApp("Chordzy", "127.0.0.1", ZEnvironment.Testing) { Gql = _server.Host.Url };
        return connection.Context = new ZContext(app, services, null, new ZIdentity(session, Install.ClientId));
    }

    private static readonly Installation Install = new() { ClientId = "server-tests" };

    private static async Task<TuneSession> SignUp(IZContext client, string username, string password)
        => await ZContexts.BeginRequest<AuthMutation>(client)
            .SignUp(new SignUpArgs { Username = username, Email = username + "@mail.example", Password = password }, Install).Execute();

    [Fact]
    public async Task ASignedUpUserLogsInAndIsTheCurrentUser()
    {
        await SignUp(Client(), "ada_plays", "correct horse");

        var session = await ZContexts.BeginRequest<AuthMutation>(Client())
            .Login(new LoginArgs { Username = "ada_plays", Password = "correct horse" }, Install).Execute();
        var user = await ZContexts.BeginRequest<AuthQuery>(Client(session)).CurrentUser(Install).Execute();

        Assert.False(string.IsNullOrEmpty(session.Token));
        Assert.Equal(("ada_plays", session.UserId), (user.Username, user.Id));
    }

    [Fact]
    public async Task LoggingInWithAWrongPasswordIsRefused()
    {
        await SignUp(Client(), "bo_plays", "the right one");

        var e = await Assert.ThrowsAsync<GraphException>(() => ZContexts.BeginRequest<AuthMutation>(Client())
            .Login(new LoginArgs { Username = "bo_plays", Password = "the wrong one" }, Install).Execute().AsTask());

        Assert.Equal("Unauthorized", e.Errors.Single().Extensions.Reason);
    }

    [Fact]
    public async Task AnUploadedMusicXmlFileIsAmongMyScoresAndFoundBySearch()
    {
        var client = Client(await SignUp(Client(), "cy_plays", "secret words"));
        var xml = await File.ReadAllBytesAsync(Path.Combine(ServerFixture.Root, "server", "data", "scores", "melody.musicxml"));

        var import = await ZContexts.BeginRequest<SongsMutation>(client)
            .ScoreUpload(new FileUploadArg("melody.musicxml", xml, "application/xml"), new ScoreUploadArgs { Title = "Cy's Tune" }).Execute();
        var mine = await ZContexts.BeginRequest<SongsQuery>(client).MyScores().Execute();
        var found = await ZContexts.BeginRequest<SongsQuery>(client).SearchScores(new SearchSongsArgs { Query = "cy's" }).Execute();

        var score = Assert.Single(mine);
        Assert.Equal((import.Song.Id, "Cy's Tune"), (score.Id, score.Title));
        Assert.Equal(score.Id, Assert.Single(found).Id);
    }

    [Fact]
    public async Task ASeededWebPageIsServedWithItsSections()
    {
        var page = await ZContexts.BeginRequest<WebPageQuery>(Client()).GetWebPage("/help").Execute(ApiFormat.Full);

        Assert.Equal(("help", "Help"), (page.Id, page.Title));
        Assert.Equal(new[] { "Getting Started", "Instruments", "Uploading Scores" }, page.Sections.OrderBy(s => s.Order).Select(s => s.Heading));
    }

    [Fact]
    public async Task TheSeededSynthsAreServed()
    {
        var synths = await ZContexts.BeginRequest<SynthQuery>(Client()).GetSynths().Execute();

        Assert.Equal(new[] { "GeneralUserGS-000-000-Stereo_Grand", "GeneralUserGS-000-115-Wood_Block" },
            synths.SelectMany(s => s.Sections).Select(s => s.SynthFileId).OrderBy(id => id));
    }

    [Fact]
    public async Task AScoreReadByTheClientKeepsItsPitchesBeatsKeysAndChunks()
    {
        var xml = await File.ReadAllBytesAsync(Path.Combine(ServerFixture.Root, "server", "data", "scores", "piano.musicxml"));
        var imported = MusicXmlSongs.ScoreFromMusicXml(Client(), xml).Score;

        // as my music plays a listed score: found in a list, then loaded with its parts
        var listed = await ZContexts.BeginRequest<SongsQuery>(Client()).SearchScores(new SearchSongsArgs { Query = "waltz" }).Execute();
        var read = await ZContexts.BeginRequest<SongsQuery>(Client()).GetScore(Assert.Single(listed).Id).Execute(ApiFormat.Score);

        static IEnumerable<string> Notes(Score score) => score.Parts.SelectMany(p => p.Staves).SelectMany(s => s.Notes).Select(n =>
            $"{n.MarkMeasureStaffId} {n.NoteName} {n.BeatFragment}.{n.DotCount} @{n.BeatNumber}+{n.BeatDuration} {n.Mark.KeySignature} {n.MarkMeasure.PlayableIndex}");
        Assert.Equal(Notes(imported), Notes(read));
        Assert.Contains("1 G2 Half.1 @0+6 G major 1", Notes(read));
    }
}
