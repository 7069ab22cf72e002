// Stand-in for the IZ framework's ownership checks: objects that belong to a user may only be used by that user (or an admin).
using IZ.Core.Exceptions;

namespace IZ.Core.Auth;

public interface IMightBeOwned {
  /// <summary>Id of the owning user; null when the object belongs to nobody (public).</summary>
  string UserId { get; }
}

public interface IAmOwned<TUser> : IMightBeOwned where TUser : IZUser {
}

public static class Ownerships {
  /// <summary>Throws unless the identity's user owns the object (admins pass).</summary>
  public static void EnsureOwnership(this IMightBeOwned owned, IZIdentity identity) {
    if (IsOwner(owned, identity, false)) return;
    throw new ZUnauthorizedException($"{owned.GetType().Name} does not belong to {identity?.UserId ?? "visitor"}");
  }

  /// <summary>Throws unless the identity's user may write the object: its owner, or an admin (public objects only admins).</summary>
  public static void EnsureWriteOwnership(this IMightBeOwned owned, IZIdentity identity) {
    if (IsOwner(owned, identity, true)) return;
    throw new ZUnauthorizedException($"{owned.GetType().Name} may not be changed by {identity?.UserId ?? "visitor"}");
  }

  private static bool IsOwner(IMightBeOwned owned, IZIdentity identity, bool write) {
    if (identity == null) return false;
    if (identity.Role >= ZUserRole.Admin) return true;
    var uid = identity.UserId;
    if (owned.UserId == null) return !write;
    return uid != null && owned.UserId == uid;
  }
}
