// Stand-in for the IZ framework's api value mapping: objects to JSON and back through the type map's descriptors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Json;

namespace IZ.Core.Api;

/// <summary>What a caller asked to get back of an object: fields (with their own selections), field groups, fields of subtypes.</summary>
public class ZSelection {
  public List<ZSelectedField> Fields { get; } = new();

  /// <summary>Field groups (ApiFormat names such as "Full"), asked for as fragment spreads of the same name.</summary>
  public List<string> Groups { get; } = new();

  /// <summary>Selections that apply only to objects of the named type.</summary>
  public List<(string TypeName, ZSelection Selection)> OnTypes { get; } = new();
}

public class ZSelectedField {
  public string Name { get; init; }

  public string Alias { get; init; }

  public ZSelection Selection { get; init; }

  public string OutputName => Alias ?? Name;
}

/// <summary>Turns api arguments and results into JSON, field by field through the object descriptors' GetValue.</summary>
public class ZApiWriter {
  private readonly IZTypeMap _typeMap;
  private readonly IZContext _context;
  private readonly bool _input;

  /// <param name="input">true for arguments (the settable, not input-ignored properties), false for results.</param>
  public ZApiWriter(IZTypeMap typeMap, IZContext context, bool input) {
    _typeMap = typeMap;
    _context = context;
    _input = input;
  }

  public Task WriteAsync(Utf8JsonWriter w, object value, Type declared, ZSelection selection, string group)
    => WriteValue(w, value, declared, selection, group, new HashSet<object>(ReferenceEqualityComparer.Instance));

  public async Task<JsonNode> ToNodeAsync(object value, Type declared) {
    using var ms = new MemoryStream();
    await using (var w = new Utf8JsonWriter(ms)) await WriteAsync(w, value, declared, null, null);
    return JsonNode.Parse(ms.ToArray());
  }

  private async Task WriteValue(Utf8JsonWriter w, object value, Type declared, ZSelection selection, string group,
    HashSet<object> path) {
    value = await ZApiTypes.AwaitValue(value, group);
    if (value == null) {
      w.WriteNullValue();
      return;
    }
    var type = value.GetType();
    if (ZApiTypes.IsScalar(type) || value is IDictionary) {
      JsonSerializer.Serialize(w, value, type, ZApiTypes.JsonOptions);
      return;
    }
    if (value is IEnumerable list) {
      var element = ZApiTypes.ElementType(declared ?? type) ?? ZApiTypes.ElementType(type);
      w.WriteStartArray();
      foreach (var item in list) await WriteValue(w, item, element, selection, group, path);
      w.WriteEndArray();
      return;
    }
    var descriptor = _typeMap.GetObjectDescriptor(type);
    if (descriptor == null) {
      JsonSerializer.Serialize(w, value, type, ZApiTypes.JsonOptions);
      return;
    }
    path.Add(value);
    w.WriteStartObject();
    if (type != declared || selection?.Fields.Any(f => f.Name == "__typename") == true) w.WriteString("__typename", descriptor.Name);
    var written = new HashSet<string>();
    foreach (var (output, field, fieldSelection, fieldGroup, useMethod) in Select(descriptor, selection, group)) {
      if (!written.Add(output)) continue;
      var p = field.Property;
      var identity = _context?.CurrentIdentity;
      object fieldValue = null;
      if (p != null && (_input || !p.IsOutputIgnored)) {
        if (!_input && !ZApiTypes.IsAuthorized(identity, p.ApiAccessAuthorize, value)) continue;
        fieldValue = p.GetValue(value);
      }
      // A list left unloaded (empty) is filled by the field's resolver method, as a null is.
      if ((fieldValue == null || fieldValue is ICollection { Count: 0 }) && useMethod && field.Method != null) {
        if (!ZApiTypes.IsAuthorized(identity, field.Method.Authorize, value)) continue;
        fieldValue = field.Method.Invoke(_context, value);
      }
      // An object already being written further up is a back reference (e.g. a section's synth): left out.
      if (fieldValue != null && path.Contains(fieldValue)) continue;
      w.WritePropertyName(output);
      await WriteValue(w, fieldValue, field.Type, fieldSelection, fieldGroup, path);
    }
    w.WriteEndObject();
    path.Remove(value);
  }

  private IEnumerable<(string Output, ZApiField Field, ZSelection Selection, string Group, bool UseMethod)> Select(
    ZObjectDescriptor descriptor, ZSelection selection, string group) {
    var fields = descriptor.GetFields();
    if (_input) {
      foreach (var f in fields.Values.Where(f => f.Property is { IsSettable: true, IsInputIgnored: false }))
        yield return (f.Name, f, null, null, false);
      yield break;
    }
    if (selection == null) {
      foreach (var f in fields.Values.Where(f => f.InGroup(group)))
        yield return (f.Name, f, null, group, f.Method != null && f.Method.Permissions.Count > 0 && ZApiTypes.InGroup(f.Method.Permissions, group));
      yield break;
    }
    foreach (var s in selection.Fields)
      if (fields.TryGetValue(s.Name, out var f))
        yield return (s.OutputName, f, s.Selection, group, true);
    foreach (var g in selection.Groups)
    foreach (var item in Select(descriptor, null, g))
      yield return item;
    foreach (var (typeName, s) in selection.OnTypes.Where(t => IsOfType(descriptor, t.TypeName)))
    foreach (var item in Select(descriptor, s, group))
      yield return item;
  }

  private bool IsOfType(ZObjectDescriptor descriptor, string typeName)
    => descriptor.Name == typeName
      || (_typeMap.ApiObjects.TryGetValue(typeName, out var d) && d.Type != null && d.Type.IsAssignableFrom(descriptor.Type));
}

/// <summary>Turns JSON (api arguments or results) into objects of the wanted type through the object descriptors' SetValue.</summary>
public class ZApiReader : IParameterConverter {
  private readonly IZTypeMap _typeMap;
  private readonly IZContext _context;
  private readonly bool _input;
  private readonly IReadOnlyDictionary<string, IFileUpload> _uploads;

  /// <param name="input">true for arguments (input-ignored properties are not set).</param>
  /// <param name="uploads">Files sent with the request, by the key that stands in their variable's place.</param>
  public ZApiReader(IZTypeMap typeMap, IZContext context, bool input, IReadOnlyDictionary<string, IFileUpload> uploads = null) {
    _typeMap = typeMap;
    _context = context;
    _input = input;
    _uploads = uploads;
  }

  public object Convert(JsonNode node, Type type) {
    if (ZApiTypes.IsUpload(type))
      return node is JsonValue key && _uploads != null ? _uploads.GetValueOrDefault(key.ToString()) : null;
    if (node == null) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
    if (ZApiTypes.IsScalar(type) || typeof(IDictionary).IsAssignableFrom(type)) return node.Deserialize(type, ZApiTypes.JsonOptions);
    var element = ZApiTypes.ElementType(type);
    if (element != null && node is JsonArray array) return ConvertList(array, type, element);
    var obj = node as JsonObject;
    var descriptor = obj != null ? DescriptorFor(obj, type) : null;
    if (descriptor == null) return ZJson.DeserializeObject(_context, node.ToJsonString(), type);

    var o = Activator.CreateInstance(descriptor.Type, true);
    if (o is TransientObject t) t.Context ??= _context;
    else if (o is LogicBase l) l.Context ??= _context;
    var fields = descriptor.GetFields();
    foreach (var (name, value) in obj) {
      if (!fields.TryGetValue(name, out var f) || f.Property is not { IsSettable: true } p || (_input && p.IsInputIgnored)) continue;
      var converted = Convert(value, p.Type);
      p.SetValue(o, converted);
      if (p.ChildPropertyName != null) LinkChildren(o, converted, p.ChildPropertyName);
    }
    // the children of its lists point back at it, as the data layer links them (ApiParent, or their navigation of its type)
    if (!_input && o is DataObject) DataLinks.Link(o);
    return o;
  }

  /// <summary>Points the children back at their parent (the writer leaves such back references out).</summary>
  private void LinkChildren(object parent, object children, string childPropertyName) {
    foreach (var child in children is IEnumerable list and not string ? list.Cast<object>() : new[] { children }) {
      if (child == null) continue;
      var back = _typeMap.GetObjectDescriptor(child.GetType())?.GetFields().Values
        .FirstOrDefault(f => f.Property?.Name == childPropertyName)?.Property;
      if (back is { IsSettable: true } && back.Type.IsInstanceOfType(parent) && back.GetValue(child) == null) back.SetValue(child, parent);
    }
  }

  private object ConvertList(JsonArray array, Type type, Type element) {
    var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element))!;
    foreach (var item in array) items.Add(Convert(item, element));
    if (type.IsArray) {
      var a = Array.CreateInstance(element, items.Count);
      items.CopyTo(a, 0);
      return a;
    }
    if (type.IsAssignableFrom(items.GetType())) return items;
    var collection = Activator.CreateInstance(type);
    var add = type.GetMethod("Add", new[] { element });
    foreach (var item in items) add!.Invoke(collection, new[] { item });
    return collection;
  }

  /// <summary>The descriptor of the object's own type: named by __typename, or by the polymorphic discriminator, else the wanted type's.</summary>
  private ZObjectDescriptor DescriptorFor(JsonObject obj, Type type) {
    if (obj["__typename"] is JsonValue typeName && _typeMap.ApiObjects.TryGetValue(typeName.ToString(), out var named)
      && named?.Type != null && type.IsAssignableFrom(named.Type))
      return named;
    var descriptor = _typeMap.GetObjectDescriptor(type);
    if (descriptor?.PolymorphicDiscriminatorName != null
      && obj[ZApiTypes.FieldName(descriptor.PolymorphicDiscriminatorName)] is JsonValue discriminator) {
      var sub = descriptor.PolymorphicTypes.FirstOrDefault(t => t.Name == discriminator.ToString());
      if (sub != null) return _typeMap.GetObjectDescriptor(sub) ?? descriptor;
    }
    return descriptor;
  }
}

/// <summary>Converts an argument's JSON to the parameter's type.</summary>
public interface IParameterConverter {
}
