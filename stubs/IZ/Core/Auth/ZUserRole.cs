// Stand-in for the IZ framework's auth enums: user roles (ordered: a higher role may do what a lower one may), policies, device types.
namespace IZ.Core.Auth;

public enum ZUserRole : byte {
  Visitor = 0,
  Unconfirmed = 10,
  Confirmed = 20,
  Trusted = 30,
  Subscriber = 40,
  Admin = 100,
}

/// <summary>Who may call an api member.</summary>
public enum ZPolicy : byte {
  /// <summary>No identity needed (roles may still be required).</summary>
  None = 0,
  /// <summary>Any identity, a visitor (virtual user) included.</summary>
  VirtualUser = 1,
  /// <summary>Only the user the object belongs to.</summary>
  CurrentUser = 2,
  /// <summary>Only admins.</summary>
  Admin = 3,
}

public enum DeviceType : byte {
  Unknown = 0,
  Desktop = 1,
  Mobile = 2,
  Tablet = 3,
  Console = 4,
  Server = 5,
}
