// Stand-in for the IZ framework's identities: a signed-in user's identity and a visitor's.
using IZ.Core.Contexts;

namespace IZ.Core.Auth;

public class ZIdentity : IZIdentity {
  public IZUser IZUser { get; set; }

  public IZSession UserSession { get; set; }

  public string ClientId { get; set; }

  public ZIdentity() { }

  public ZIdentity(IZSession session, string clientId = null) {
    UserSession = session;
    IZUser = session?.IZUser;
    ClientId = clientId;
  }

  public override string ToString() => $"<Identity user={IZUser?.Id ?? UserSession?.UserId ?? "visitor"} client={ClientId} />";
}

/// <summary>The identity of someone who has not signed in: known only by the client (installation) id.</summary>
public class ZVisitorIdentity : ZIdentity {
  public IZContext Context { get; }

  public ZVisitorIdentity(IZContext context, string clientId, IZUser user, IZSession session) {
    Context = context;
    ClientId = clientId;
    IZUser = user;
    UserSession = session;
  }
}
