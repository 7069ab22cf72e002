using System;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using Veldetro.Core.Auth;
using Veldetro.Core.Users;

namespace Veldetro.Core.Clients;

/// <summary>
/// Who uses a client: the session (and its user) kept in the preferences between runs, and the identity made of it.
/// </summary>
public abstract class TuneIdentityStore : LogicBase, IIdentityStore
{
    private TunePrefs _prefs;
    private IZIdentity _identity;

    protected TuneIdentityStore(IZContext context) : base(context)
    {
    }

    private TunePrefs StoredPrefs => _prefs ??= Context.GetRequiredService<TunePrefs>();

    public virtual Installation Install => StoredPrefs.Install;

    public TuneUser CurrentUser => StoredPrefs.CurrentUserData;

    public StoredSession StoredSession => StoredPrefs.Session;

    public LastLoginInfo LastLogin => StoredPrefs.LastLogin;

    public event EventHandler<IZIdentity> OnUserIdentityChanged;

    /// <summary>The identity of the stored session; null when there is none (a visitor).</summary>
    public IZIdentity CurrentIdentity
    {
        get
        {
            if (_identity != null || StoredSession == null) return _identity;
            return _identity = new ZIdentity(StoredPrefs.LoadStoredSession(Install), Install?.ClientId);
        }
    }

    /// <summary>Keeps the session (null: none) and its user, and tells who listens that the identity changed.</summary>
    public void SetSession(TuneSession session)
    {
        var oldUserId = StoredSession?.UserId;
        var user = session?.User;
        StoredPrefs.Session = session == null ? null : new StoredSession
        {
            Id = session.Id,
            Token = session.Token,
            UserId = session.UserId ?? user?.Id,
            UserRole = user?.Role ?? ZUserRole.Visitor,
            ExpiresAt = session.ExpiresAt,
        };
        StoredPrefs.CurrentUserData = user;
        if (user?.Username != null)
            StoredPrefs.LastLogin = new LastLoginInfo { UserId = user.Id, Username = user.Username, Role = user.Role, LoggedInAt = ZEnv.Now };
        _identity = null;
        StoredPrefs.OnSessionChange(session);

        if (oldUserId != StoredSession?.UserId) OnUserIdChanged();
        OnUserIdentityChanged?.Invoke(this, CurrentIdentity);
    }

    protected virtual void OnUserIdChanged()
    {
        ZContexts.Information(Log, "[USER] now {user}", CurrentUser);
    }
}
