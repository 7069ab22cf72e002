/*
 * Runs the jam mutations over HTTP as a host and a guest, then reads the jam's messages through
 * the subscription field. It repeats that field, each time passing the id of the last message
 * read, so messages arrive one at a time in ordinal id order. It also checks that the wrong caller
 * is refused and that a second join is refused.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using Veldetro.Core.Jams;
using Veldetro.Core.Jams.Data;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>The jam root fields over HTTP: a host and a guest, the jam's messages read in order, and its end.</summary>
[Collection(nameof(ApiClients))]
public class JamApiTests
{
    private readonly ServerFixture _server;

    public JamApiTests(ServerFixture server)
    {
        _server = server;
    }

    [Fact]
    public async Task AGuestJoinsLinksAndFollowsTheJamUntilTheHostClosesIt()
    {
        var host = await _server.NewUser("kim_hosts");
        var guest = await _server.NewUser("lou_joins");
        // The guest keeps this installation so that the second join with it, at the end, is
        // refused with Conflict.
        var guestInstall = new Installation { ClientId = "guest-install" };

        var jam = await ZContexts.BeginRequest<JamMutation>(host)
            .CreateJamSession("JamSession", ApiClients.Install, new List<string> { "Public|audio|127.0.0.1:7777" }).Execute();
        var joined = await ZContexts.BeginRequest<JamMutation>(guest)
            .JoinJamSession(jam.Key, guestInstall, new List<string> { "Private|audio|127.0.0.1:7778" }).Execute();
        await ZContexts.BeginRequest<JamMutation>(guest).UpdateJamSessionMember(jam.Key, JamMemberState.Connected).Execute();
        var linked = await ZContexts.BeginRequest<JamMutation>(guest).UpdateJamSessionMemberLink(jam.Key, jam.HostId, 42).Execute();

        Assert.Equal((1, JamMemberState.Joined), (joined.Member.Index, joined.Member.MemberState));
        Assert.Equal((joined.Member.Id, jam.HostId, (ushort)42), linked.Links.Select(l => (l.FromMemberId, l.ToMemberId, l.Ping)).Single());
        // The guest's close is refused before the host closes, so SessionClosed is still expected
        // to be the last message read.
        Assert.Equal("Unauthorized", await ApiClients.Refusal(ZContexts.BeginRequest<JamMutation>(guest).CloseJamSession(jam.Key).Execute()));
        await ZContexts.BeginRequest<JamMutation>(host).CloseJamSession(jam.Key).Execute();

        // the guest reads each message after the last one it read, until there is none
        var messages = new List<JamMessage>();
        // The first call passes a null id and gets the jam's first message. Each later call passes
        // the previous id and gets the next message, until null ends the loop.
        for (JamMessage next = null; (next = await ZContexts.BeginRequest<JamSubscription>(guest).JamSession(jam.Key, next?.Id).Execute()) != null;)
            messages.Add(next);
        Assert.Equal(new[] { JamMessageType.MemberJoined, JamMessageType.MemberJoined, JamMessageType.MemberUpdated, JamMessageType.SessionClosed },
            messages.Select(m => m.Type));
        // This client is refused under the field's VirtualUser policy, even though the jam exists.
        Assert.Equal("Unauthorized", await ApiClients.Refusal(ZContexts.BeginRequest<JamSubscription>(_server.Client()).JamSession(jam.Key, null).Execute()));
        Assert.Equal("Conflict", await ApiClients.Refusal(ZContexts.BeginRequest<JamMutation>(guest).JoinJamSession(jam.Key, guestInstall, null).Execute()));
    }
}
