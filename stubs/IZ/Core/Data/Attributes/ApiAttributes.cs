// Stand-in for the IZ framework's model attributes: how the api shows, groups, documents, indexes and protects members.
using System;
using IZ.Core.Auth;

namespace IZ.Core.Data.Attributes;

/// <summary>The field groups a client can ask for (a member is sent when its group is asked for).</summary>
public static class ApiFormat {
  public const string Full = "Full";
  public const string Lite = "Lite";
  public const string Me = "Me";
  public const string Score = "Score";
  public const string Seed = "Seed";
}

/// <summary>Puts a member in the named field groups (a null name keeps it out of the default group).</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field, AllowMultiple = true)]
public class ApiFormatAttribute : Attribute {
  public string[] Formats { get; }

  public ApiFormatAttribute(params string[] formats) {
    Formats = formats ?? new string[] { null };
  }
}

[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
public class ApiDocsAttribute : Attribute {
  public string Docs { get; }

  public ApiDocsAttribute(string docs) {
    Docs = docs;
  }
}

public enum ApiDeleteBehavior {
  None,
  Cascade,
  SetNull,
  Restrict,
}

/// <summary>Marks a navigation or list whose objects belong to this one: the child's property that points back, and what deleting does.</summary>
[AttributeUsage(AttributeTargets.Property)]
public class ApiParentAttribute : Attribute {
  public string ParentPropertyName { get; }

  public string ChildPropertyName { get; }

  public ApiDeleteBehavior DeleteBehavior { get; }

  public ApiParentAttribute(string parentPropertyName, string childPropertyName = null,
    ApiDeleteBehavior deleteBehavior = ApiDeleteBehavior.None) {
    ParentPropertyName = parentPropertyName;
    ChildPropertyName = childPropertyName;
    DeleteBehavior = deleteBehavior;
  }
}

/// <summary>An index of the model's table over the named properties.</summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class ApiIndexAttribute : Attribute {
  public string[] PropertyNames { get; }

  public bool IsUnique { get; set; }

  public ApiIndexAttribute(params string[] propertyNames) {
    PropertyNames = propertyNames;
  }
}

public interface IApiAuthorize {
  ZPolicy Policy { get; }

  ZUserRole[] Roles { get; }
}

/// <summary>Who may read a member or call a method: a policy, and roles (any of which passes).</summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
public class ApiAuthorizeAttribute : Attribute, IApiAuthorize {
  public ZPolicy Policy { get; }

  public ZUserRole[] Roles { get; }

  public ApiAuthorizeAttribute(ZPolicy policy, params ZUserRole[] roles) {
    Policy = policy;
    Roles = roles ?? Array.Empty<ZUserRole>();
  }
}

/// <summary>The member is never sent to clients.</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field)]
public class OutputIgnoreAttribute : Attribute { }

/// <summary>Changes of the member are published to observers.</summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field)]
public class ObservableAttribute : Attribute { }

/// <summary>Models of the class are cached by clients.</summary>
[AttributeUsage(AttributeTargets.Class)]
public class CacheAttribute : Attribute { }
