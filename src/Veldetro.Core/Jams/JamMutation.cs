/*
 * Runs the server side of a jam: creating a session under a random short key, joining or rejoining
 * it, reporting member state and member-to-member pings, leaving and closing. Each public
 * operation loads the session by key through LoadSession, which brings its host, guests, links and
 * messages. It then changes the session in memory, appends JamMessage rows through AddMessage and
 * passes the whole session to Context.Data.AddAsync. Members are matched by the signed-in user's
 * id. Connected minutes build up in Disconnect, which leaving, closing and Disconnected or Left
 * state updates call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Exceptions;
using IZ.P2P.Data;
using Veldetro.Core.Jams.Data;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Installs;

namespace Veldetro.Core.Jams;

/// <summary>
/// Jams: a host creates a session with a key, guests join it with the key, members report their state and their links
/// to each other, and leave; the host closes it. Every change is a message members read in order (JamSubscription).
/// A connection option is written "accessibility|content type|ip:port" (e.g. "Public|audio|203.0.113.5:7777").
/// </summary>
public class JamMutation : ZMutationBase
{
    /// <summary>
    /// Key alphabet of 32 characters without I, O, 0 and 1; six picks give 32^6, about 1.07
    /// billion, possible keys.
    /// </summary>
    private const string KeyChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

    public JamMutation(IZContext context) : base(context)
    {
    }

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<JamSession> CreateJamSession(string type, Installation install, List<string> connectionOptions) =>
        Result<JamSession>(nameof(CreateJamSession), async _ =>
        {
            var user = await LoadCurrentUser();
            string key;
            // Draws six random characters and repeats until no open session has the key, so a
            // closed session's key may come up again.
            do key = new string(Enumerable.Range(0, 6).Select(_ => KeyChars[Random.Shared.Next(KeyChars.Length)]).ToArray());
            while (await DataModelLoader.LoadDataModelAsync(Context.QueryFor<JamSession>().Filter(s => s.Key == key && s.ClosedAt == null)) != null);
            var session = new JamSession
            {
                Context = Context, Id = ModelId.GenerateId(16), Key = key, Discriminator = type, CreatedAt = ZEnv.Now, OpenedAt = ZEnv.Now,
            };
            // The host is member index 0, so its id is the session id's child "0".
            var host = await NewMember(session, user, install, 0, connectionOptions);
            session.Host = host;
            session.HostId = host.Id;
            AddMessage(session, JamMessageType.MemberJoined, host);
            await Context.Data.AddAsync(session);
            ZContexts.Information(Log, "[JAM] {user} created {session}", user, session);
            return session;
        }, type, install, connectionOptions);

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<JoinedJamSession> JoinJamSession(string key, Installation install, List<string> connectionOptions) =>
        Result<JoinedJamSession>(nameof(JoinJamSession), async _ =>
        {
            var user = await LoadCurrentUser();
            var session = await LoadSession(Context, key, true);
            // With no install client id, any member of this user matches, so a rejoin reuses the
            // existing member instead of adding another.
            var member = FindMember(session, user.Id, install?.ClientId);
            if (member == null)
            {
                // The new index is the member count so far, e.g. 2 after the host and one guest;
                // it also becomes the member's child id.
                member = await NewMember(session, user, install, (ushort)(session.Members.Count), connectionOptions);
                member.GuestSession = session;
                member.GuestSessionId = session.Id;
                session.Guests.Add(member);
                AddMessage(session, JamMessageType.MemberJoined, member);
            }
            else
            {
                // A rejoin replaces the connection options and resets the state to Joined,
                // announced as MemberUpdated rather than MemberJoined.
                member.ConnectionOptions = ToOptions(member, connectionOptions);
                member.MemberState = JamMemberState.Joined;
                AddMessage(session, JamMessageType.MemberUpdated, member);
            }
            await Context.Data.AddAsync(session);
            ZContexts.Information(Log, "[JAM] {user} joined {session}", user, session);
            return new JoinedJamSession { Context = Context, Session = session, Member = member };
        }, key, install, connectionOptions);

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<JoinedJamSession> UpdateJamSessionMember(string key, JamMemberState memberState) =>
        Result<JoinedJamSession>(nameof(UpdateJamSessionMember), async _ =>
        {
            var session = await LoadSession(Context, key, true);
            var member = RequireMember(session);
            var now = ZEnv.Now;
            // ConnectedAt is set only on the transition into Connected, so repeated Connected
            // reports do not restart the timer.
            if (memberState == JamMemberState.Connected && member.MemberState != JamMemberState.Connected)
            {
                member.ConnectedAt = now;
                member.DisconnectedAt = null;
            }
            // Disconnect runs before the new state is stored and adds the minutes since
            // ConnectedAt.
            if (memberState is JamMemberState.Disconnected or JamMemberState.Left) Disconnect(member, now);
            member.MemberState = memberState;
            AddMessage(session, memberState == JamMemberState.Left ? JamMessageType.MemberLeft : JamMessageType.MemberUpdated, member);
            await Context.Data.AddAsync(session);
            return new JoinedJamSession { Context = Context, Session = session, Member = member };
        }, key, memberState);

    /// <summary>Records the current user's link to another member, with its ping (ms).</summary>
    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<JamSession> UpdateJamSessionMemberLink(string key, string toMemberId, int ping = 0) =>
        Result<JamSession>(nameof(UpdateJamSessionMemberLink), async _ =>
        {
            var session = await LoadSession(Context, key, true);
            var from = RequireMember(session);
            // The target must belong to this session; otherwise a not-found error is raised.
            var to = session.Members.FirstOrDefault(m => m.Id == toMemberId)
                     ?? throw new NotFoundZException(Context, $"No member {toMemberId} in {session}");
            // Links are directed: the from/to pair is looked up as given, so A to B and B to A are
            // separate rows.
            var link = session.Links.FirstOrDefault(l => l.FromMemberId == from.Id && l.ToMemberId == to.Id);
            if (link == null)
            {
                // The link id is a child of the session id keyed by both indexes, e.g. "0-2" from
                // member 0 to member 2.
                session.Links.Add(link = new JamMemberLink
                {
                    Context = Context, Id = ModelId.CreateChildId(session.Id, from.Index + "-" + to.Index), Session = session, SessionId = session.Id,
                    FromMember = from, FromMemberId = from.Id, ToMember = to, ToMemberId = to.Id, CreatedAt = ZEnv.Now,
                });
            }
            else
            {
                link.UpdatedAt = ZEnv.Now;
            }
            // Negative pings become 0 and values above 65535 become 65535; e.g. 70000 is stored as
            // 65535.
            link.Ping = (ushort)Math.Clamp(ping, 0, ushort.MaxValue);
            await Context.Data.AddAsync(session);
            return session;
        }, key, toMemberId, ping);

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<JamSession> CloseJamSession(string key) =>
        Result<JamSession>(nameof(CloseJamSession), async _ =>
        {
            var session = await LoadSession(Context, key, true);
            // Only the host's user or an identity with a role of Admin or higher may close the
            // session.
            if (session.Host?.UserId != ZContexts.CurrentUserId(Context) && Context.CurrentIdentity.Role < ZUserRole.Admin)
                throw new ZUnauthorizedException($"Only the host closes {session}", Context);
            Close(session);
            await Context.Data.AddAsync(session);
            return session;
        }, key);

    /// <summary>The current user leaves the jam; when the host leaves, the jam closes.</summary>
    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<JamSession> LeaveJamSession(string key) =>
        Result<JamSession>(nameof(LeaveJamSession), async _ =>
        {
            var session = await LoadSession(Context, key, true);
            var member = RequireMember(session);
            Disconnect(member, ZEnv.Now);
            member.MemberState = JamMemberState.Left;
            AddMessage(session, JamMessageType.MemberLeft, member);
            // The host is already marked Left here, so Close skips it when disconnecting members;
            // the MemberLeft message comes before SessionClosed.
            if (member == session.Host) Close(session);
            await Context.Data.AddAsync(session);
            ZContexts.Information(Log, "[JAM] {member} left {session}", member.UserId, session);
            return session;
        }, key);

    /// <summary>The jam with the key (an open one when asked), with its members, links and messages.</summary>
    internal static async Task<JamSession> LoadSession(IZContext context, string key, bool open)
    {
        // Keys repeat across closed sessions, so the newest session with the key is taken.
        var session = await DataModelLoader.LoadDataModelAsync(context.QueryFor<JamSession>()
            .Filter(s => s.Key == key)
            .OrderByDescending(s => s.CreatedAt)
            .Fetch(s => s.Host)
            .Fetch(s => s.Guests)
            .Fetch(s => s.Links)
            .Fetch(s => s.Messages), $"No jam {key}");
        // Operations that change a session ask for an open one and get a Conflict error on a
        // closed one. The subscription does not ask, so closed jams stay readable.
        if (open && session.ClosedAt != null) throw new ZException(context, $"The jam {key} is closed") { Reason = "Conflict" };
        return session;
    }

    private Task<TuneUser> LoadCurrentUser()
        => DataModelLoader.LoadRequiredModelId<TuneUser>(Context, ZContexts.CurrentUserId(Context)
            ?? throw new ZUnauthorizedException("Sign in to jam", Context));

    private JamMember FindMember(JamSession session, string userId, string clientId)
        => session.Members.FirstOrDefault(m => m.UserId == userId && (clientId == null || m.Install?.ClientId == clientId));

    private JamMember RequireMember(JamSession session)
    {
        var userId = ZContexts.CurrentUserId(Context);
        // Members that have not left sort first (false before true), so a user with an old Left
        // member and a current one gets the current one. With no match, a not-authorized error is
        // raised.
        return session.Members.Where(m => m.UserId == userId).OrderBy(m => m.MemberState == JamMemberState.Left).FirstOrDefault()
               ?? throw new ZUnauthorizedException($"{userId ?? "A visitor"} is not in {session}", Context);
    }

    private async Task<JamMember> NewMember(JamSession session, TuneUser user, Installation install, ushort index, List<string> options)
    {
        var member = new JamMember
        {
            Context = Context, Id = ModelId.CreateChildId(session.Id, index.ToString()), User = user, UserId = user.Id,
            Index = index, MemberState = JamMemberState.Joined, DayNum = user.GetDayNumber(), CreatedAt = ZEnv.Now,
        };
        // The install is upserted and linked only when it carries a client id.
        if (install?.ClientId != null)
        {
            member.Install = await UserInstall.UpsertUserInstall(user, install);
            member.InstallId = member.Install.Id;
        }
        member.ConnectionOptions = ToOptions(member, options);
        return member;
    }

    private List<JamConnectionOption> ToOptions(JamMember member, List<string> options)
        => (options ?? new List<string>()).Select((o, i) =>
        {
            var parts = o.Split('|');
            var address = parts[^1];
            var colon = address.LastIndexOf(':');
            return new JamConnectionOption
            {
                Context = Context,
                Id = ModelId.CreateChildId(member.Id, i.ToString()),
                Member = member,
                MemberId = member.Id,
                Accessibility = parts.Length > 1 && Enum.TryParse<ZP2PAccessibility>(parts[0], true, out var a) ? a : ZP2PAccessibility.Unknown,
                ContentType = parts.Length > 2 ? parts[1] : null,
                IpAddress = colon > 0 ? address[..colon] : address,
                PortNumber = colon > 0 && ushort.TryParse(address[(colon + 1)..], out var port) ? port : (ushort)0,
            };
        }).ToList();

    /// <summary>
    /// Minutes are added only while a connection is open (ConnectedAt set, DisconnectedAt null), so
    /// a second call adds nothing; e.g. connected at 10:00 and disconnected at 10:30 adds 30.
    /// </summary>
    private static void Disconnect(JamMember member, DateTime now)
    {
        if (member.ConnectedAt != null && member.DisconnectedAt == null)
            member.MinutesConnected += (now - member.ConnectedAt.Value).TotalMinutes;
        member.DisconnectedAt = now;
    }

    private void Close(JamSession session)
    {
        session.ClosedAt = ZEnv.Now;
        // Members who left were already disconnected; all others are disconnected at the same
        // ClosedAt instant.
        foreach (var m in session.Members.Where(m => m.MemberState != JamMemberState.Left)) Disconnect(m, session.ClosedAt.Value);
        AddMessage(session, JamMessageType.SessionClosed, null);
        ZContexts.Information(Log, "[JAM] closed {session}", session);
    }

    /// <summary>A new message of the jam; its id sorts after the ones before it.</summary>
    private void AddMessage(JamSession session, JamMessageType type, JamMember member)
    {
        // The child id is the message count zero-padded to six digits, e.g. 11 gives "000011", so
        // ordinal id order matches the order messages were added, which JamSubscription relies on.
        session.Messages.Add(new JamMessage
        {
            Context = Context, Id = ModelId.CreateChildId(session.Id, session.Messages.Count.ToString("D6")), Type = type,
            Session = session, SessionId = session.Id, Member = member, MemberId = member?.Id, CreatedAt = ZEnv.Now,
        });
    }
}
