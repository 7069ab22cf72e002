// Stand-in for the IZ client's query helpers: the headers that carry the session and installation, and the platform's socket builder.
using System.Collections.Generic;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Client.WebSockets;

namespace IZ.Client;

public static class ZQueries {
  /// <summary>Carries the session token as "Bearer TOKEN".</summary>
  public const string SessionHeader = "Authorization";

  /// <summary>Carries the installation's client id.</summary>
  public const string ClientIdHeader = "X-Client-Id";

  public static ZSocketBuilder SocketBuilder { get; private set; }

  public static void SetSocketBuilder(ZSocketBuilder builder) => SocketBuilder = builder;

  /// <summary>The headers of an api request made in the context: its session's token (or the given session's) and client id.</summary>
  public static Dictionary<string, string> GetHeaders(IZContext context, IZSession session) {
    var identity = context?.CurrentIdentity;
    var headers = new Dictionary<string, string>();
    var token = (session ?? identity?.UserSession)?.Token;
    if (!string.IsNullOrEmpty(token)) headers[SessionHeader] = "Bearer " + token;
    if (!string.IsNullOrEmpty(identity?.ClientId)) headers[ClientIdHeader] = identity.ClientId;
    return headers;
  }
}
