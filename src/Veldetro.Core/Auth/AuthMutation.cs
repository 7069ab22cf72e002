/*
 * Handles accounts and sessions: sign-up, log-in, log-out, the current user, verification,
 * password and username changes, user migration and client log uploads. Each public call wraps its
 * work in Result with the call's name and arguments. FindUser and CheckUsername are shared by the
 * account calls. The static helpers chain: EnsureSession reuses LoadCurrentSession's live session
 * or makes a visitor user, and both SignUp and Login end in OpenSession, which also switches the
 * request to the new session's identity. Verification codes and reset tokens are written to the
 * log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Exceptions;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Files;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Installs;

namespace Veldetro.Core.Auth;

/// <summary>
/// Sign-up, log-in and account changes. Sign-in is a stand-in service: codes and reset tokens are logged, not mailed.
/// </summary>
public class AuthMutation : ZMutationBase
{
    /// <summary>
    /// A session expires this long after it is opened; LoadCurrentSession rejects it once ZEnv.Now
    /// passes ExpiresAt.
    /// </summary>
    public static readonly TimeSpan SessionLength = TimeSpan.FromDays(30);

    public AuthMutation(IZContext context) : base(context)
    {
    }

    public IZResult<TuneSession> SignUp(SignUpArgs args, Installation install) =>
        Result<TuneSession>(nameof(SignUp), async _ =>
        {
            // Runs first, so null args fail here with BadRequest; the later args.Password reads
            // are only reached with non-null args.
            var username = CheckUsername(args?.Username);
            var email = args?.Email?.Trim();
            // The only email rule is non-blank with an '@'; the address is stored trimmed but in
            // its given case.
            if (string.IsNullOrWhiteSpace(email) || !email.Contains('@'))
                throw new ZException(Context, "An email address is required") { Reason = "BadRequest" };
            if (string.IsNullOrEmpty(args.Password))
                throw new ZException(Context, "A password is required") { Reason = "BadRequest" };
            // FindUser also matches ids and emails, so a username equal to an existing id or email
            // counts as taken too. Both conflict checks run before anything is added.
            if (await FindUser(username) != null)
                throw new ZException(Context, $"The username {username} is taken") { Reason = "Conflict" };
            if (await FindUser(email) != null)
                throw new ZException(Context, $"The email {email} already has an account") { Reason = "Conflict" };

            var now = ZEnv.Now;
            var user = new TuneUser
            {
                Context = Context,
                Id = ModelId.GenerateId(),
                Username = username,
                UsernameLower = username.ToLowerInvariant(),
                Email = email,
                Role = ZUserRole.Unconfirmed,
                CreatedAt = now,
                LastActiveAt = now,
            };
            // The credential shares the user's Id, which is how Login, UserVerify and
            // UserChangePassword load it.
            var credential = new TuneCredential { Context = Context, Id = user.Id, VerifyCode = NewCode() };
            credential.SetPassword(args.Password);
            // User and credential are added before OpenSession, which makes the request act as
            // this new user.
            await Context.Data.AddAsync(user);
            await Context.Data.AddAsync(credential);
            ZContexts.Information(Log, "[AUTH] signed up {user}; verification code {code}", user, credential.VerifyCode);
            return await OpenSession(Context, user, install);
        }, args, install);

    public IZResult<TuneSession> Login(LoginArgs args, Installation install) =>
        Result<TuneSession>(nameof(Login), async _ =>
        {
            // The name may be an id, username or email, in any case. A null args gives no user,
            // and the check below short-circuits before args.Password is read.
            var user = await FindUser(args?.Username?.Trim());
            var credential = user == null ? null
                : await DataModelLoader.LoadDataModelAsync(DataModelLoader.QueryForId<TuneCredential>(Context, user.Id));
            // An unknown user and a wrong password throw the same exception, so the caller cannot
            // tell which one failed.
            if (credential == null || !credential.CheckPassword(args.Password))
                throw new ZUnauthorizedException("Wrong username or password", Context);
            user.LastActiveAt = ZEnv.Now;
            ZContexts.Information(Log, "[AUTH] logged in {user}", user);
            return await OpenSession(Context, user, install);
        }, args, install);

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<TuneSession> Logout(Installation install) =>
        Result<TuneSession>(nameof(Logout), async _ =>
        {
            // No live session gives a null result. Otherwise deletion and expiry are set to the
            // same instant, so LoadCurrentSession rejects it on either test.
            var session = await LoadCurrentSession(Context);
            if (session == null) return null;
            session.DeletedAt = ZEnv.Now;
            session.ExpiresAt = session.DeletedAt.Value;
            ZContexts.Information(Log, "[AUTH] logged out {session}", session);
            return session;
        }, install);

    public IZResult<TuneUser> CurrentUser(Installation install) =>
        Result<TuneUser>(nameof(CurrentUser), async _ =>
        {
            // A caller with no session gets a visitor session here, so this always returns a user.
            var session = await EnsureSession(Context, install);
            var user = await session.GetUser();
            user.LastActiveAt = ZEnv.Now;
            // The installation is only recorded when the client sent its id.
            if (install?.ClientId != null) user.CurrentRequestInstall = await UserInstall.UpsertUserInstall(user, install);
            return user;
        }, install);

    public IZResult<TuneUser> UserVerify(VerifyUserCodeArgs args) =>
        Result<TuneUser>(nameof(UserVerify), async _ =>
        {
            // Without a UserId the current user's account is verified.
            var user = await DataModelLoader.LoadRequiredModelId<TuneUser>(Context, args?.UserId ?? ZContexts.CurrentUserId(Context));
            var credential = await DataModelLoader.LoadRequiredModelId<TuneCredential>(Context, user.Id);
            if (string.IsNullOrWhiteSpace(args?.Code))
            {
                // An empty code is a resend: an existing code is kept, a missing one made, and
                // either is logged.
                credential.VerifyCode ??= NewCode();
                ZContexts.Information(Log, "[AUTH] verification code for {user}: {code}", user, credential.VerifyCode);
                return user;
            }
            // After a successful verification the code is null, so any later non-empty code is
            // refused.
            if (args.Code.Trim() != credential.VerifyCode)
                throw new ZUnauthorizedException("Wrong verification code", Context);
            credential.VerifyCode = null;
            // The role is only raised: an Admin stays Admin after verifying.
            if (user.Role < ZUserRole.Confirmed) user.Role = ZUserRole.Confirmed;
            ZContexts.Information(Log, "[AUTH] verified {user}", user);
            return user;
        }, args);

    public IZResult<TuneUser> UserChangePassword(ChangePasswordArgs args) =>
        Result<TuneUser>(nameof(UserChangePassword), async _ =>
        {
            // Null args find no user and throw here. The user may be named by id, username or
            // email.
            var user = await FindUser(args?.UserId?.Trim()) ?? throw new NotFoundZException(Context, $"No user {args?.UserId}");
            var credential = await DataModelLoader.LoadRequiredModelId<TuneCredential>(Context, user.Id);
            // An empty password asks for a reset: a fresh 32-character token replaces any older
            // one and is logged.
            if (string.IsNullOrEmpty(args.Password))
            {
                credential.ResetToken = ModelId.GenerateId(32);
                ZContexts.Information(Log, "[AUTH] password reset token for {user}: {token}", user, credential.ResetToken);
                return user;
            }
            // The token is cleared on use, so each token changes the password once.
            if (credential.ResetToken == null || args.Token != credential.ResetToken)
                throw new ZUnauthorizedException("Wrong or used password reset token", Context);
            credential.ResetToken = null;
            credential.SetPassword(args.Password);
            ZContexts.Information(Log, "[AUTH] changed the password of {user}", user);
            return user;
        }, args);

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<TuneUser> UserChangeName(ChangeUsernameArgs args) =>
        Result<TuneUser>(nameof(UserChangeName), async _ =>
        {
            var user = await DataModelLoader.LoadRequiredModelId<TuneUser>(Context, args?.UserId ?? ZContexts.CurrentUserId(Context));
            // Only an Admin may rename someone other than the current user.
            if (user.Id != ZContexts.CurrentUserId(Context) && Context.CurrentIdentity.Role < ZUserRole.Admin)
                throw new ZUnauthorizedException($"{user.Id} is not the current user", Context);
            var username = CheckUsername(args.Username);
            var other = await FindUser(username);
            // Finding the same user is allowed, so "Anna" may become "anna" even though the
            // lowercase lookup matches her own account.
            if (other != null && other.Id != user.Id)
                throw new ZException(Context, $"The username {username} is taken") { Reason = "Conflict" };
            user.Username = username;
            user.UsernameLower = username.ToLowerInvariant();
            return user;
        }, args);

    [ApiAuthorize(ZPolicy.Admin)]
    public IZResult<TuneUser> MigrateUser(string oldUserId, string newUserId) =>
        Result<TuneUser>(nameof(MigrateUser), async _ =>
        {
            // Both users must exist. Only the link from old to new is set; nothing else is moved
            // here.
            var oldUser = await DataModelLoader.LoadRequiredModelId<TuneUser>(Context, oldUserId);
            var newUser = await DataModelLoader.LoadRequiredModelId<TuneUser>(Context, newUserId);
            oldUser.MigratedToUser = newUser;
            oldUser.MigratedToUserId = newUser.Id;
            ZContexts.Information(Log, "[AUTH] migrated {old} to {new}", oldUser, newUser);
            return oldUser;
        }, oldUserId, newUserId);

    /// <summary>Stores a client's log file (a line of compact JSON an event) and gives its events.</summary>
    public IZResult<List<LogEntry>> SubmitLogFile(string fileName, string clientId, string text) =>
        Result<List<LogEntry>>(nameof(SubmitLogFile), async _ =>
        {
            var contents = Encoding.UTF8.GetBytes(text ?? "");
            // Every segment of "clientId/fileName", split on both slash kinds, is checked.
            // "a/../b" is refused before anything is stored under logs/.
            if ($"{clientId}/{fileName}".Split('/', '\\').Contains("..")) throw new ArgumentException($"Log file '{fileName}' is not allowed");
            await DataFile.UpsertContents(Context, $"logs/{clientId}/{fileName}", contents);
            var userId = ZContexts.CurrentUserId(Context);
            var entries = new List<LogEntry>();
            // One entry per non-blank line. LineNumber counts the blank lines too: text "x\n\ny"
            // gives entries with numbers 1 and 3.
            var lines = (text ?? "").Split('\n');
            for (var i = 0; i < lines.Length; i++)
            {
                if (string.IsNullOrWhiteSpace(lines[i])) continue;
                var entry = new LogEntry(Context)
                {
                    ClientId = clientId, UserId = userId, FileName = fileName, LineNumber = i + 1,
                    ByteSize = (ulong)Encoding.UTF8.GetByteCount(lines[i]), Message = lines[i].Trim(),
                };
                // A JSON line is read for the compact event keys: @t time (kept in UTC), @l level
                // (Information when absent), @m message else the @mt template, and @x exception.
                // The whole object is kept as Properties.
                try
                {
                    using var json = JsonDocument.Parse(lines[i]);
                    var e = json.RootElement;
                    if (e.TryGetProperty("@t", out var t) && t.TryGetDateTime(out var at)) entry.LoggedAt = at.ToUniversalTime();
                    entry.Level = e.TryGetProperty("@l", out var l) ? l.GetString() : "Information";
                    if (e.TryGetProperty("@m", out var m) || e.TryGetProperty("@mt", out m)) entry.Message = m.GetString();
                    if (e.TryGetProperty("@x", out var x)) entry.Exception = x.GetString();
                    entry.Properties = e.ToString();
                }
                catch (JsonException)
                {
                    // a plain text line is kept as its message
                }
                // A line that is not JSON keeps its trimmed text as Message, with no level or
                // time.
                entries.Add(entry);
            }
            ZContexts.Information(Log, "[LF] {file} from {client}: {count} events", fileName, clientId, entries.Count);
            return entries;
        }, fileName, clientId, text);

    //- Sessions -------------------

    /// <summary>A user by id, or by username or email (either case).</summary>
    private async Task<TuneUser> FindUser(string name)
    {
        // A blank name returns null without querying.
        if (string.IsNullOrWhiteSpace(name)) return null;
        // Usernames are compared through the stored UsernameLower, and emails are lowered in the
        // query. Ids must match exactly.
        var lower = name.ToLowerInvariant();
        return await DataModelLoader.LoadDataModelAsync(Context.QueryFor<TuneUser>()
            .Filter(u => u.Id == name || u.UsernameLower == lower || (u.Email != null && u.Email.ToLower() == lower)));
    }

    /// <summary>The username without surrounding spaces; refused when it is too short or too long.</summary>
    private string CheckUsername(string name)
    {
        var username = name?.Trim();
        // Length is measured after trimming, so surrounding spaces neither count nor are stored.
        if (string.IsNullOrWhiteSpace(username) || username.Length < TuneUser.UsernameMinPublicLength ||
            username.Length > TuneUser.UsernameMaxPublicLength)
            throw new ZException(Context, $"A username has {TuneUser.UsernameMinPublicLength} to {TuneUser.UsernameMaxPublicLength} characters") { Reason = "BadRequest" };
        return username;
    }

    /// <summary>
    /// The upper bound is exclusive, so codes are six digits from 100000 to 999999.
    /// </summary>
    private static string NewCode() => Random.Shared.Next(100000, 1000000).ToString();

    /// <summary>The stored session of the request's identity (null for a visitor or an ended session).</summary>
    internal static async Task<TuneSession> LoadCurrentSession(IZContext context)
    {
        // The session id comes from the request's identity. A visitor without a session returns
        // null here.
        var id = context.CurrentIdentity?.UserSession?.Id;
        if (id == null) return null;
        var session = await DataModelLoader.LoadDataModelAsync(DataModelLoader.QueryForId<TuneSession>(context, id));
        // A missing session makes the expiry comparison false, so null comes back. Otherwise the
        // session must be undeleted and unexpired.
        return session?.DeletedAt == null && session?.ExpiresAt > ZEnv.Now ? session : null;
    }

    /// <summary>The request's session; a visitor gets a session of a virtual user (role Visitor) of its installation.</summary>
    internal static async Task<TuneSession> EnsureSession(IZContext context, Installation install)
    {
        var session = await LoadCurrentSession(context);
        if (session != null) return session;
        // Falls back to the identity's client id when no installation is passed.
        var clientId = install?.ClientId ?? context.CurrentIdentity?.ClientId;
        // An installation already tied to a Visitor user reuses that user, so one client keeps its
        // visitor across sessions.
        var known = clientId == null ? null : await DataModelLoader.LoadDataModelAsync(context.QueryFor<UserInstall>()
            .Fetch(i => i.User)
            .Filter(i => i.ClientId == clientId && i.User.Role == ZUserRole.Visitor));
        var user = known?.User;
        if (user == null)
        {
            user = new TuneUser { Context = context, Id = ModelId.GenerateId(), Role = ZUserRole.Visitor, CreatedAt = ZEnv.Now, LastActiveAt = ZEnv.Now };
            await context.Data.AddAsync(user);
            ZContexts.Information(context.Log, "[AUTH] virtual user {user} for {client}", user, clientId);
        }
        // Each call without a live session opens a new one. An Installation is built from the
        // identity's client id when none was passed.
        return await OpenSession(context, user, install ?? (clientId == null ? null : new Installation { ClientId = clientId }));
    }

    /// <summary>Opens a session of the user on the installation; the request then acts as the user (so its token is sent back).</summary>
    internal static async Task<TuneSession> OpenSession(IZContext context, TuneUser user, Installation install)
    {
        // The session id is 16 characters and the token 32.
        var now = ZEnv.Now;
        var session = new TuneSession
        {
            Context = context,
            Id = ModelId.GenerateId(16),
            Token = ModelId.GenerateId(32),
            User = user,
            UserId = user.Id,
            CreatedAt = now,
            ExpiresAt = now + SessionLength,
        };
        // The installation is upserted only with a client id, and then linked to both the session
        // and the user's CurrentRequestInstall.
        if (install?.ClientId != null)
        {
            session.Install = user.CurrentRequestInstall = await UserInstall.UpsertUserInstall(user, install);
            session.InstallId = session.Install.Id;
        }
        await context.Data.AddAsync(session);
        // Only a ZContext can take the new identity; the rest of the request then acts as the
        // user. Otherwise only the session is returned.
        if (context is ZContext request) request.CurrentIdentity = new ZIdentity(session, install?.ClientId ?? context.CurrentIdentity?.ClientId);
        return session;
    }
}
