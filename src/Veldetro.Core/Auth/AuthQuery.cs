/*
 * Read queries for authentication. Each method wraps its work in a result named after the method
 * and keyed by its argument. Sessions come from AuthMutation, and users are looked up by
 * lowercased username or by id.
 */
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Veldetro.Core.Users;

namespace Veldetro.Core.Auth;

public class AuthQuery : ZQueryBase
{
    public AuthQuery(IZContext context) : base(context)
    {
    }

    /// <summary>The request's session; a visitor gets one of a virtual user of its installation.</summary>
    public IZResult<TuneSession> CurrentSession(Installation install) =>
        Result<TuneSession>(nameof(CurrentSession), _ => AuthMutation.EnsureSession(Context, install), install);

    /// <summary>The signed-in user (null for a visitor).</summary>
    public IZResult<TuneUser> CurrentUser(Installation install) =>
        Result<TuneUser>(nameof(CurrentUser), async _ =>
        {
            // With no session for the request the result is null rather than an error.
            var session = await AuthMutation.LoadCurrentSession(Context);
            return session == null ? null : await session.GetUser();
        }, install);

    public IZResult<TuneUser> GetUsername(string username) =>
        Result<TuneUser>(nameof(GetUsername), _ =>
        {
            // Trimmed and lowercased to match UsernameLower, so " Foo " and "foo" find the same
            // user; a null username stays null.
            var lower = username?.Trim().ToLowerInvariant();
            // The message is the error given when no user matches.
            return DataModelLoader.LoadDataModelAsync(Context.QueryFor<TuneUser>().Filter(u => u.UsernameLower == lower), $"No user {username}");
        }, username);

    public IZResult<TuneUser> GetUserId(string id) =>
        Result<TuneUser>(nameof(GetUserId), _ => DataModelLoader.LoadRequiredModelId<TuneUser>(Context, id), id);
}
