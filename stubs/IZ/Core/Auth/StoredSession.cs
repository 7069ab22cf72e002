// Stand-in for the IZ framework's session as a client keeps it between runs, and the last log-in.
using System;

namespace IZ.Core.Auth;

public class StoredSession {
  public string Id { get; set; }

  public string Token { get; set; }

  public string UserId { get; set; }

  public ZUserRole UserRole { get; set; }

  public DateTime ExpiresAt { get; set; }
}

public class LastLoginInfo {
  public string UserId { get; set; }

  public string Username { get; set; }

  public ZUserRole Role { get; set; }

  public DateTime LoggedInAt { get; set; }
}
