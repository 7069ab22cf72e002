/*
 * Tests the auth root fields over HTTP. It covers a visitor's session per installation, renaming a
 * user and finding them by the new name, ending a session by logging out, and turning a submitted
 * log file into entries. Each test builds fresh clients from the shared server fixture.
 */
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using Veldetro.Core.Auth;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>The auth root fields over HTTP (sign-up, log-in and the current user: ServerApiTests).</summary>
[Collection(nameof(ApiClients))]
public class AuthApiTests
{
    private readonly ServerFixture _server;

    public AuthApiTests(ServerFixture server)
    {
        _server = server;
    }

    [Fact]
    public async Task AVisitorKeepsTheVirtualUserOfItsInstallation()
    {
        var install = new Installation { ClientId = "visitor-install" };

        // Two anonymous calls with the same installation get separate sessions, but the second
        // one's user is the same visitor.
        var first = await ZContexts.BeginRequest<AuthQuery>(_server.Client()).CurrentSession(install).Execute();
        var again = await ZContexts.BeginRequest<AuthQuery>(_server.Client()).CurrentSession(install).Execute();
        var user = await ZContexts.BeginRequest<AuthQuery>(_server.Client(again)).CurrentUser(install).Execute();

        // The tokens differ while the user id matches, so the visitor is tied to the installation
        // rather than to the token.
        Assert.NotEqual(first.Token, again.Token);
        Assert.Equal((first.UserId, ZUserRole.Visitor), (user.Id, user.Role));
    }

    [Fact]
    public async Task ARenamedUserIsFoundByTheNewNameAndLoggingOutEndsTheSession()
    {
        var client = await _server.NewUser("dee_plays");

        await ZContexts.BeginRequest<AuthMutation>(client).UserChangeName(new ChangeUsernameArgs { Username = "Dee_Sings" }).Execute();
        // The lookup is in lower case, while the new name has capitals; finding the user shows the
        // lookup ignores case, and the name is kept as given.
        var found = await ZContexts.BeginRequest<AuthQuery>(_server.Client()).GetUsername("dee_sings").Execute();
        await ZContexts.BeginRequest<AuthMutation>(client).Logout(ApiClients.Install).Execute();

        Assert.Equal((client.CurrentIdentity.UserId, "Dee_Sings"), (found.Id, found.Username));
        // After Logout, the same client's session no longer yields a current user.
        Assert.Null(await ZContexts.BeginRequest<AuthQuery>(client).CurrentUser(ApiClients.Install).Execute());
    }

    [Fact]
    public async Task ASubmittedLogFileGivesAnEventALine()
    {
        var client = await _server.NewUser("log_sender");
        // The first line is a JSON event with a time, a message template, a level and a property;
        // the second is plain text.
        var text = "{\"@t\":\"2026-01-02T03:04:05Z\",\"@mt\":\"Played {song}\",\"@l\":\"Warning\",\"song\":\"Waltz\"}\nplain words\n";

        var entries = await ZContexts.BeginRequest<AuthMutation>(client).SubmitLogFile("app.log", "install-1", text).Execute();

        // Entries are numbered from 1; the JSON line gives its level and its template as the
        // message, while the plain line gets a null level and its text as the message.
        Assert.Equal(new[] { (1, "Warning", "Played {song}"), (2, (string)null, "plain words") },
            entries.Select(e => (e.LineNumber, e.Level, e.Message)));
        Assert.All(entries, e => Assert.Equal(client.CurrentIdentity.UserId, e.UserId));
    }
}
