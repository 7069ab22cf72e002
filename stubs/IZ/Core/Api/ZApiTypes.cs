// Stand-in for the IZ framework's type-map lookups: which descriptor serves a type, which fields an object has, who may see them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Api.Types;
using IZ.Core.Auth;
using IZ.Core.Data.Attributes;
using IZ.Core.Utils;

namespace IZ.Core.Api;

/// <summary>One field of an api object: a property, a method that resolves it (GetX for x), or both.</summary>
public class ZApiField {
  public string Name { get; init; }

  public ZPropertyDescriptor Property { get; init; }

  public ZMethodDescriptor Method { get; init; }

  public Type Type => Property?.Type ?? ZApiTypes.ResultType(Method.ReturnType);

  /// <summary>
  /// Whether the field holds an api object or a list of them (a navigation), not a value: a stored model is one even when
  /// the type map does not describe it (a user's installs).
  /// </summary>
  public bool IsObject => (Property?.TypeMap ?? Method?.TypeMap) is { } typeMap && (ZApiTypes.ElementType(Type) ?? Type) is var t
    && (typeMap.GetObjectDescriptor(t) != null || typeof(Data.DataObject).IsAssignableFrom(t));

  /// <summary>
  /// Whether the field is sent when the field group is asked for: its property's and its method's groups name the group
  /// or the default group (null). A value property without groups is sent in every group; a navigation without groups
  /// (a back or side reference such as ScorePart.score or Mark.chunk) only when a selection names it.
  /// </summary>
  public bool InGroup(string group) {
    var sent = Property is { IsOutputIgnored: false };
    if (sent && Property.AllowedPermissions.Count == 0 && !IsObject) return true;
    var groups = (sent ? Property.AllowedPermissions : Enumerable.Empty<string>())
      .Concat(Method?.Permissions ?? Enumerable.Empty<string>()).ToHashSet();
    return groups.Contains(null) || (group != null && groups.Contains(group));
  }
}

public static class ZApiTypes {
  private static readonly ConditionalWeakTable<IZTypeMap, Dictionary<Type, ZObjectDescriptor>> ByType = new();
  private static readonly ConditionalWeakTable<ZObjectDescriptor, Dictionary<string, ZApiField>> Fields = new();

  /// <summary>How values that have no object descriptor (scalars, dictionaries, plain classes) are written and read.</summary>
  public static readonly JsonSerializerOptions JsonOptions = new() {
    PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
    PropertyNameCaseInsensitive = true,
    ReferenceHandler = ReferenceHandler.IgnoreCycles,
    NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
    Converters = { new JsonStringEnumConverter() },
  };

  /// <summary>The object descriptor of the type, or of its nearest base type that has one.</summary>
  public static ZObjectDescriptor GetObjectDescriptor(this IZTypeMap typeMap, Type type) {
    if (type == null || IsScalar(type)) return null;
    var byType = ByType.GetValue(typeMap, m => {
      var d = new Dictionary<Type, ZObjectDescriptor>();
      foreach (var o in m.ApiObjects.Values.Where(o => o?.Type != null && !o.IsAbstract)) d.TryAdd(o.Type, o);
      return d;
    });
    lock (byType) {
      for (var t = type; t != null; t = t.BaseType)
        if (byType.TryGetValue(t, out var found)) return found;
      return null;
    }
  }

  /// <summary>The fields of an object descriptor by field name.</summary>
  public static Dictionary<string, ZApiField> GetFields(this ZObjectDescriptor descriptor) => Fields.GetValue(descriptor, d => {
    var fields = new Dictionary<string, ZApiField>();
    foreach (var p in d.Properties.Values) fields[p.FieldName] = new ZApiField { Name = p.FieldName, Property = p };
    foreach (var m in d.Methods.Values.Where(m => m.Parameters.Count == 0)) {
      var name = FieldName(m.Name.StartsWith("Get") && m.Name.Length > 3 ? m.Name[3..] : m.Name);
      fields[name] = new ZApiField { Name = name, Property = fields.GetValueOrDefault(name)?.Property, Method = m };
    }
    return fields;
  });

  /// <summary>A root method of the type map by field name (its key, or the descriptor's own name), with its operation and resolver type.</summary>
  public static (Type Operation, Type Resolver, string Key, ZMethodDescriptor Method) FindRootMethod(this IZTypeMap typeMap,
    Type operation, string fieldName) {
    foreach (var (op, resolvers) in typeMap.ApiMethods.Where(o => operation == null || o.Key == operation))
    foreach (var (resolver, methods) in resolvers)
    foreach (var (key, method) in methods)
      if (key == fieldName || string.Equals(method.Name, fieldName, StringComparison.OrdinalIgnoreCase))
        return (op, resolver, key, method);
    return default;
  }

  /// <summary>The root method that the resolver type serves under the method name.</summary>
  public static (Type Operation, Type Resolver, string Key, ZMethodDescriptor Method) FindResolverMethod(this IZTypeMap typeMap,
    Type resolverType, string methodName) {
    foreach (var (op, resolvers) in typeMap.ApiMethods)
    foreach (var (resolver, methods) in resolvers.Where(r => r.Key.IsAssignableFrom(resolverType)))
    foreach (var (key, method) in methods)
      if (method.Name == methodName)
        return (op, resolver, key, method);
    return default;
  }

  public static string FieldName(string name) => string.IsNullOrEmpty(name) ? name : char.ToLowerInvariant(name[0]) + name[1..];

  /// <summary>In the field group: no groups at all, the default group (null), or the group itself.</summary>
  public static bool InGroup(HashSet<string> groups, string group)
    => groups.Count == 0 || groups.Contains(null) || (group != null && groups.Contains(group));

  /// <summary>Whether the identity may see or call a member with the authorization (on the object, for CurrentUser).</summary>
  public static bool IsAuthorized(IZIdentity identity, IApiAuthorize authorize, object target = null) {
    if (authorize == null) return true;
    var role = identity?.Role ?? ZUserRole.Visitor;
    if (role >= ZUserRole.Admin) return true;
    if (authorize.Roles?.Length > 0 && !authorize.Roles.Any(r => role >= r)) return false;
    return authorize.Policy switch {
      ZPolicy.VirtualUser => identity?.UserId != null,
      ZPolicy.CurrentUser => identity?.UserId != null
        && (target is not IMightBeOwned owned || owned.UserId == null || owned.UserId == identity.UserId),
      ZPolicy.Admin => false,
      _ => true,
    };
  }

  //- Types -------------------

  public static bool IsScalar(Type type) {
    type = Nullable.GetUnderlyingType(type) ?? type;
    return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
      || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(byte[])
      || type == typeof(object);
  }

  public static bool IsUpload(Type type) => typeof(IFileUpload).IsAssignableFrom(type);

  /// <summary>The element type of a list type (not of strings or dictionaries), else null.</summary>
  public static Type ElementType(Type type) {
    if (type == typeof(string) || type == typeof(byte[]) || typeof(IDictionary).IsAssignableFrom(type)) return null;
    if (type.IsArray) return type.GetElementType();
    var enumerable = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>)
      ? type
      : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
    if (enumerable == null) return null;
    var element = enumerable.GetGenericArguments()[0];
    return element.IsGenericType && element.GetGenericTypeDefinition() == typeof(KeyValuePair<,>) ? null : element;
  }

  /// <summary>The value type a method result gives: T of IZResult&lt;T&gt;, Task&lt;T&gt; or ZTask&lt;T&gt;.</summary>
  public static Type ResultType(Type type) {
    if (type is { IsGenericType: true }) {
      var g = type.GetGenericTypeDefinition();
      if (g == typeof(IZResult<>) || g == typeof(ZResult<>) || g == typeof(Task<>) || g == typeof(ZTask<>) || g == typeof(ValueTask<>))
        return type.GetGenericArguments()[0];
    }
    return type;
  }

  /// <summary>The value of a member's result: runs an IZResult, awaits a task.</summary>
  public static async Task<object> AwaitValue(object value, string fields = null) {
    switch (value) {
      case IZResult result:
        return await result.RunAsync(fields);
      case Task task:
        await task;
        return task.GetType().IsGenericType ? task.GetType().GetProperty("Result")!.GetValue(task) : null;
    }
    if (value?.GetType() is { IsGenericType: true } t && (t.GetGenericTypeDefinition() == typeof(ZTask<>) || t.GetGenericTypeDefinition() == typeof(ValueTask<>)))
      return await AwaitValue(t.GetMethod("AsTask")!.Invoke(value, null));
    return value is ZTask zt ? await AwaitValue(zt.AsTask()) : value;
  }
}
