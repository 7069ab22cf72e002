// Stand-in for the IZ framework's auth arguments (log-in, sign-up, verification, password and username changes).
using IZ.Core.Data;

namespace IZ.Core.Auth.Args;

/// <summary>
/// Five TransientObject argument holders of plain strings, set with no checks.
/// </summary>
public class LoginArgs : TransientObject {
  public string Username { get; set; }

  public string Password { get; set; }
}

public class SignUpArgs : TransientObject {
  public string Username { get; set; }

  public string Email { get; set; }

  public string Password { get; set; }
}

public class VerifyUserCodeArgs : TransientObject {
  public string UserId { get; set; }

  public string Code { get; set; }
}

public class ChangePasswordArgs : TransientObject {
  public string UserId { get; set; }

  public string Token { get; set; }

  public string Password { get; set; }
}

public class ChangeUsernameArgs : TransientObject {
  public string UserId { get; set; }

  public string Username { get; set; }
}
