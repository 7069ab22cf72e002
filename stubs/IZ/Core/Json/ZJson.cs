// Stand-in for the IZ framework's JSON helpers, over System.Text.Json (camelCase out, any case in, enums as names, cycles cut).
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace IZ.Core.Json;

public class ZJsonSerializationOpts {
  public bool PrettyPrint { get; set; }

  /// <summary>When set, only the members of that field group (and members in no group) are written.</summary>
  public string ApiFormat { get; set; }
}

public static class ZJson {
  // options are made once per (indent, field group): System.Text.Json keeps the types' metadata in them
  private static readonly ConcurrentDictionary<(bool PrettyPrint, string ApiFormat), JsonSerializerOptions> Made = new();

  private static JsonSerializerOptions Options(ZJsonSerializationOpts opts)
    => Made.GetOrAdd((opts?.PrettyPrint ?? false, opts?.ApiFormat ?? ""), key => Create(key.PrettyPrint, key.ApiFormat));

  private static JsonSerializerOptions Create(bool prettyPrint, string format) {
    var o = new JsonSerializerOptions {
      PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
      PropertyNameCaseInsensitive = true,
      ReferenceHandler = ReferenceHandler.IgnoreCycles,
      DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
      NumberHandling = JsonNumberHandling.AllowReadingFromString | JsonNumberHandling.AllowNamedFloatingPointLiterals,
      ReadCommentHandling = JsonCommentHandling.Skip,
      AllowTrailingCommas = true,
      WriteIndented = prettyPrint,
      TypeInfoResolver = new DefaultJsonTypeInfoResolver(),
    };
    o.Converters.Add(new JsonStringEnumConverter());
    if (!string.IsNullOrEmpty(format)) {
      ((DefaultJsonTypeInfoResolver)o.TypeInfoResolver).Modifiers.Add(ti => {
        if (ti.Kind != JsonTypeInfoKind.Object) return;
        foreach (var p in ti.Properties) {
          if (p.AttributeProvider is not MemberInfo member) continue;
          if (!InFormat(member, format)) p.ShouldSerialize = (_, _) => false;
        }
      });
    }
    return o;
  }

  /// <summary>Whether the member (or its Get method) is in the field group: no ApiFormat at all, or one that names it.</summary>
  private static bool InFormat(MemberInfo member, string format) {
    if (member.GetCustomAttribute<OutputIgnoreAttribute>() != null) return false;
    var formats = member.GetCustomAttributes<ApiFormatAttribute>().ToList();
    var getter = member.DeclaringType?.GetMethod("Get" + member.Name, Type.EmptyTypes);
    if (getter != null) formats.AddRange(getter.GetCustomAttributes<ApiFormatAttribute>());
    return formats.Count == 0 || formats.Any(f => f.Formats.Contains(format) || f.Formats.All(x => x == null));
  }

  public static T DeserializeObject<T>(IZContext context, string json) {
    var value = JsonSerializer.Deserialize<T>(json, Options(null));
    if (context != null) SetContext(context, value);
    return value;
  }

  public static object DeserializeObject(IZContext context, string json, Type type) {
    var value = JsonSerializer.Deserialize(json, type, Options(null));
    if (context != null) SetContext(context, value);
    return value;
  }

  public static string SerializeObject(object value, ZJsonSerializationOpts opts = null)
    => JsonSerializer.Serialize(value, value?.GetType() ?? typeof(object), Options(opts));

  public static string PrettyPrintObject(object value) => SerializeObject(value, new ZJsonSerializationOpts { PrettyPrint = true });

  /// <summary>Gives the context to every context-bound object of a deserialized graph.</summary>
  private static void SetContext(IZContext context, object value) {
    var seen = new System.Collections.Generic.HashSet<object>(System.Collections.Generic.ReferenceEqualityComparer.Instance);
    void Walk(object o) {
      if (o == null || o is string || o.GetType().IsPrimitive || !seen.Add(o)) return;
      if (o is System.Collections.IEnumerable list) {
        foreach (var i in list) Walk(i);
        return;
      }
      if (o is not TransientObject t) return;
      t.Context ??= context;
      foreach (var p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
        if (p.GetIndexParameters().Length > 0 || p.Name is "Context" or "Log" || !p.CanRead || !p.CanWrite) continue;
        var pt = p.PropertyType;
        if (pt.IsValueType || pt == typeof(string)) continue;
        try {
          Walk(p.GetValue(o));
        } catch (TargetInvocationException) { }
      }
    }
    Walk(value);
  }
}
