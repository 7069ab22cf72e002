/*
 * A session record: token, owning user, installation and expiry, with the user resolved on demand
 * and also exposed through IZUser. ForStoredSession rebuilds one from what a client stored after
 * signing in.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Installs;

namespace Veldetro.Core.Auth;

/// <summary>
/// A signed-in session of a user on one installation (the identity's <c>UserSession</c>).
/// </summary>
[Table("Sessions")]
public class TuneSession : ModelId, IZSession, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255)]
    public string Token { get; set; }

    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    /// <summary>
    /// Resolves the User relation from UserId.
    /// </summary>
    public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

    /// <summary>
    /// Left out of the database, JSON and API output; it only exposes User under the identity
    /// interface.
    /// </summary>
    [NotMapped, JsonIgnore, OutputIgnore]
    public IZUser IZUser => User;

    [MaxLength(255), ForeignKey(nameof(Install))]
    public string InstallId { get; set; }

    public UserInstall Install { get; set; }

    [ApiDocs("The client version the server recommends updating to")]
    public string RecommendedVersion { get; set; }

    public DateTime CreatedAt { get; set; }

    public DateTime ExpiresAt { get; set; }

    public DateTime? DeletedAt { get; set; }

    /// <summary>
    /// The session a client stored after signing in, with the user data it stored alongside.
    /// </summary>
    public static TuneSession ForStoredSession(StoredSession session, TuneUser user, Installation install)
    {
        // The context comes from the user, so it is null without one; UserId then falls back to
        // the stored one. InstallId is set only when both a user and a client id exist, as a child
        // id of the two. CreatedAt is left unset.
        return new TuneSession
        {
            Context = user?.Context,
            Id = session.Id,
            Token = session.Token,
            UserId = user?.Id ?? session.UserId,
            User = user,
            InstallId = user != null && install?.ClientId != null ? CreateChildId(user.Id, install.ClientId) : null,
            ExpiresAt = session.ExpiresAt,
        };
    }

    /// <summary>
    /// Shows the id, user and expiry.
    /// </summary>
    public override string ToString() => $"<Session#{Id} {User} until {ExpiresAt} />";
}
