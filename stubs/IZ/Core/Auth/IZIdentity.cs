// Stand-in for the IZ framework's identity model: who makes a request (user, session, installation).
using System;

namespace IZ.Core.Auth;

public interface IZUser {
  string Id { get; }

  ZUserRole Role { get; }
}

public interface IZSession {
  string Id { get; }

  string Token { get; }

  string UserId { get; }

  DateTime ExpiresAt { get; }

  IZUser IZUser { get; }
}

public interface IZIdentity {
  /// <summary>The signed-in user, or null for a visitor.</summary>
  IZUser IZUser { get; }

  /// <summary>The session the identity came from (null for a visitor).</summary>
  IZSession UserSession { get; }

  /// <summary>The installation (client) making the request, if known.</summary>
  string ClientId { get; }

  string UserId => IZUser?.Id ?? UserSession?.UserId;

  ZUserRole Role => IZUser?.Role ?? ZUserRole.Visitor;

  /// <summary>The account the identity acts for: its user's id, else (a visitor) its installation's client id.</summary>
  string AccountNumber => UserId ?? ClientId;
}

/// <summary>The identity a context acts as, seen from the framework's side (IZ) of an app.</summary>
public class ZMyIdentity {
  public IZIdentity IZ { get; }

  public ZMyIdentity(IZIdentity identity) {
    IZ = identity ?? new ZIdentity();
  }
}

/// <summary>Where a client keeps who is signed in: the last log-in, and an event when the identity changes.</summary>
public interface IIdentityStore {
  LastLoginInfo LastLogin { get; }

  event System.EventHandler<IZIdentity> OnUserIdentityChanged;
}
