// Stand-in for the IZ framework's relation handling: keeps foreign keys (XId) and navigations (X, lists) consistent.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;

namespace IZ.Core.Data;

public static class DataLinks {
  private static readonly ConcurrentDictionary<Type, PropertyInfo[]> Props = new();

  private static PropertyInfo[] PropsOf(Type t) => Props.GetOrAdd(t, type => type
    .GetProperties(BindingFlags.Public | BindingFlags.Instance)
    .Where(p => p.GetIndexParameters().Length == 0 && p.Name is not ("Context" or "Log"))
    .GroupBy(p => p.Name).Select(g => g.First()).ToArray());

  private static PropertyInfo Prop(Type t, string name) => PropsOf(t).FirstOrDefault(p => p.Name == name);

  private static bool IsModel(Type t) => typeof(DataObject).IsAssignableFrom(t);

  private static ZDataStore StoreOf(IZContext context) => context?.Data?.Store ?? ZDataStore.Default;

  /// <summary>
  /// The value a foreign key holds for a model: the model's own Id when it has one (a ModelId's, or a numeric Id such as a
  /// score piece's, whose KeyId is a compound child key like "score/P1/0/3"), else its KeyId.
  /// </summary>
  private static string Key(object v) => v switch {
    null => null,
    ModelId m => m.Id,
    DataObject d => Prop(d.GetType(), "Id") is { } id ? Key(SafeGet(id, d)) : d.KeyId,
    _ => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture),
  };

  /// <summary>
  /// Whether the other keys that o holds of its navigation <paramref name="nav"/> name the model too: an id unique only
  /// within its parent comes with the parent's key (a staff's ScorePartId with its ScorePartScoreId = the part's ScoreId).
  /// Such a key X+"YId" has its own navigation X+"Y" on o, and the model has "YId" and "Y".
  /// </summary>
  private static bool SameKeys(object o, string nav, object model) {
    foreach (var q in PropsOf(o.GetType())) {
      if (q.Name.Length <= nav.Length + 2 || !q.Name.StartsWith(nav) || !q.Name.EndsWith("Id")) continue;
      var rest = q.Name[nav.Length..];
      if (Prop(o.GetType(), q.Name[..^2]) is not { } own || !IsModel(own.PropertyType)) continue;
      if (Prop(model.GetType(), rest) is not { } theirs || Prop(model.GetType(), rest[..^2]) is not { } nav2 || !IsModel(nav2.PropertyType)) continue;
      if (Key(SafeGet(q, o)) is { } mine && mine != Key(SafeGet(theirs, model))) return false;
    }
    return true;
  }

  /// <summary>The stored model of the type that o's foreign key (nav + "Id") and its other keys of nav point at.</summary>
  private static object FindLinked(ZDataStore store, Type type, object o, string nav) {
    var fk = Prop(o.GetType(), nav + "Id");
    var key = fk == null ? null : Key(SafeGet(fk, o));
    return key == null ? null : store.All(type).FirstOrDefault(c => Key(c) == key && SameKeys(o, nav, c));
  }

  private static void SetKey(object o, PropertyInfo fk, string key) {
    if (fk == null || !fk.CanWrite) return;
    var t = Nullable.GetUnderlyingType(fk.PropertyType) ?? fk.PropertyType;
    if (key == null) {
      if (!fk.PropertyType.IsValueType || Nullable.GetUnderlyingType(fk.PropertyType) != null) fk.SetValue(o, null);
      return;
    }
    if (t == typeof(string)) fk.SetValue(o, key);
    else if (t.IsPrimitive) fk.SetValue(o, Convert.ChangeType(key, t, System.Globalization.CultureInfo.InvariantCulture));
  }

  //- Graph -------------------

  /// <summary>The object and every stored model reachable from it through its properties and lists.</summary>
  public static List<object> Reachable(object root) {
    var seen = new HashSet<object>(ReferenceEqualityComparer.Instance);
    var order = new List<object>();
    var todo = new Stack<object>();
    todo.Push(root);
    while (todo.Count > 0) {
      var o = todo.Pop();
      if (o == null || !seen.Add(o)) continue;
      if (o is DataObject) order.Add(o);
      foreach (var p in PropsOf(o.GetType())) {
        if (!p.CanRead || !p.CanWrite) continue;
        var pt = p.PropertyType;
        if (IsModel(pt)) {
          todo.Push(SafeGet(p, o));
        } else if (ZApiTypes.ElementType(pt) is { } et && IsModel(et) && SafeGet(p, o) is IEnumerable list) {
          foreach (var c in list.Cast<object>().ToList()) todo.Push(c);
        }
      }
    }
    return order;
  }

  private static object SafeGet(PropertyInfo p, object o) {
    try {
      return p.GetValue(o);
    } catch (TargetInvocationException) {
      return null;
    }
  }

  /// <summary>Sets each foreign key (XId) from its navigation (X), and each listed child's key/navigation back to the object.</summary>
  public static void Link(object o) {
    var type = o.GetType();
    foreach (var p in PropsOf(type)) {
      if (!p.CanRead || !p.CanWrite) continue;
      if (IsModel(p.PropertyType)) {
        if (SafeGet(p, o) is DataObject nav && Key(nav) is { } navKey) SetKey(o, Prop(type, p.Name + "Id"), navKey);
      } else if (ZApiTypes.ElementType(p.PropertyType) is { } et && IsModel(et) && SafeGet(p, o) is IEnumerable list) {
        var back = BackReference(type, et, p);
        if (back.nav == null && back.fk == null) continue;
        foreach (var child in list.Cast<object>().Where(c => c != null)) {
          if (back.nav != null && back.nav.CanWrite && SafeGet(back.nav, child) == null) back.nav.SetValue(child, o);
          if (back.fk != null && SafeGet(back.fk, child) == null) SetKey(child, back.fk, Key(o));
        }
      }
    }
  }

  /// <summary>The navigation (and its foreign key) on the element type that points back at the owner of a list.</summary>
  private static (PropertyInfo nav, PropertyInfo fk) BackReference(Type owner, Type element, PropertyInfo list) {
    var parent = list.GetCustomAttribute<ApiParentAttribute>();
    if (parent?.ParentPropertyName != null && Prop(element, parent.ParentPropertyName) is { } named)
      return (named, Prop(element, named.Name + "Id"));
    var nav = PropsOf(element).FirstOrDefault(p => p.PropertyType.IsAssignableFrom(owner) && IsModel(p.PropertyType));
    var fk = nav != null ? Prop(element, nav.Name + "Id") : Prop(element, owner.Name + "Id");
    return (nav, fk);
  }

  /// <summary>The children of a model that go with it when it is deleted (lists marked ApiDeleteBehavior.Cascade).</summary>
  public static List<object> CascadedChildren(object o) {
    var found = new List<object>();
    foreach (var p in PropsOf(o.GetType())) {
      var parent = p.GetCustomAttribute<ApiParentAttribute>();
      if (parent?.DeleteBehavior != ApiDeleteBehavior.Cascade) continue;
      if (SafeGet(p, o) is IEnumerable list and not string) found.AddRange(list.Cast<object>().Where(c => c != null));
    }
    return found;
  }

  //- Columns -------------------

  private static readonly ConcurrentDictionary<Type, PropertyInfo[]> Columns = new();

  /// <summary>Whether a database keeps the property: public, settable, not marked [NotMapped].</summary>
  private static bool IsMapped(PropertyInfo p) => p.CanRead && p.CanWrite && p.GetCustomAttribute<NotMappedAttribute>() == null;

  private static bool IsPlain(Type t) {
    t = Nullable.GetUnderlyingType(t) ?? t;
    return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
      || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid);
  }

  /// <summary>The values a database row of the object holds: its mapped properties of plain types (foreign keys included).</summary>
  public static object[] ColumnValues(object o)
    => Columns.GetOrAdd(o.GetType(), t => PropsOf(t).Where(p => IsMapped(p) && IsPlain(p.PropertyType)).ToArray())
      .Select(p => SafeGet(p, o)).ToArray();

  /// <summary>
  /// Gives a stored model the state a database gives it when a request loads it: what no column holds (a cache in a field,
  /// a [NotMapped] value) is set back to a new instance's; the mapped properties keep their values.
  /// </summary>
  public static void LoadAfresh(object model) {
    var type = model.GetType();
    var fresh = Activator.CreateInstance(type, true);
    var mapped = PropsOf(type).Where(IsMapped).Select(p => p.Name).ToHashSet(StringComparer.OrdinalIgnoreCase);
    for (var t = type; t != null && t.Assembly != typeof(DataObject).Assembly; t = t.BaseType) {
      foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
        // an auto-property's field is named <Name>k__BackingField; a field of a written-out property, _name
        var name = f.Name.StartsWith('<') ? f.Name[1..f.Name.IndexOf('>')] : f.Name.TrimStart('_');
        if (!f.IsInitOnly && !mapped.Contains(name)) f.SetValue(model, f.GetValue(fresh));
      }
    }
  }

  //- Loading -------------------

  /// <summary>Sets the context on a loaded model and lets the context track it.</summary>
  public static void Adopt(IZContext context, object o, DataModelTracking tracking) {
    if (o is TransientObject t) t.MoveToContext(context);
    if (tracking == DataModelTracking.Full) context.Data?.Track(o);
  }

  /// <summary>Fills a navigation (from its XId) or a list (from the children whose key points back) when it is empty.</summary>
  public static void LoadRelated(IZContext context, object o, string member) {
    var type = o.GetType();
    var p = Prop(type, member);
    if (p == null || !p.CanRead) return;
    var store = StoreOf(context);
    if (IsModel(p.PropertyType)) {
      if (SafeGet(p, o) != null || !p.CanWrite) return;
      var found = FindLinked(store, p.PropertyType, o, member);
      if (found == null) return;
      Adopt(context, found, DataModelTracking.Full);
      p.SetValue(o, found);
    } else if (ZApiTypes.ElementType(p.PropertyType) is { } et && IsModel(et)) {
      var current = SafeGet(p, o) as IEnumerable;
      var have = current?.Cast<object>().ToList() ?? new List<object>();
      var back = BackReference(type, et, p);
      var key = Key(o);
      var rows = store.All(et).Where(c =>
        (back.nav != null && ReferenceEquals(SafeGet(back.nav, c), o)) ||
        (back.fk != null && key != null && Key(SafeGet(back.fk, c)) == key && SameKeys(c, back.fk.Name[..^2], o))).ToList();
      var added = rows.Where(r => !have.Contains(r)).ToList();
      if (added.Count == 0) return;
      foreach (var r in added) Adopt(context, r, DataModelTracking.Full);
      SetList(o, p, have.Concat(added), et);
    }
  }

  private static void SetList(object o, PropertyInfo p, IEnumerable<object> items, Type et) {
    var cast = typeof(Enumerable).GetMethod(nameof(Enumerable.Cast))!.MakeGenericMethod(et).Invoke(null, new object[] { items });
    if (p.PropertyType.IsArray) {
      var arr = typeof(Enumerable).GetMethod(nameof(Enumerable.ToArray))!.MakeGenericMethod(et).Invoke(null, new[] { cast });
      if (p.CanWrite) p.SetValue(o, arr);
      return;
    }
    if (SafeGet(p, o) is IList list && !list.IsReadOnly && !list.IsFixedSize) {
      foreach (var i in items)
        if (!list.Contains(i)) list.Add(i);
      return;
    }
    if (p.CanWrite) p.SetValue(o, Activator.CreateInstance(typeof(List<>).MakeGenericType(et), cast));
  }

  public static Task<T[]> ResolveArray<T>(object owner, string id, string propertyName, string foreignKeyName,
    Func<IZQueryable<T>, IZQueryable<T>> extraQueryFor) where T : class {
    var context = (owner as IHaveContext)?.Context;
    var store = StoreOf(context);
    var fk = Prop(typeof(T), foreignKeyName);
    var listProp = Prop(owner.GetType(), propertyName);
    var have = (listProp != null ? SafeGet(listProp, owner) as IEnumerable : null)?.OfType<T>().ToList() ?? new List<T>();
    var rows = store.All<T>().Where(o => fk != null && Key(SafeGet(fk, o)) == id && SameKeys(o, foreignKeyName[..^2], owner)).ToList();
    var all = have.Concat(rows.Where(r => !have.Contains(r))).ToList();
    IZQueryable<T> q = new ZQueryable<T>(context, () => all);
    if (extraQueryFor != null) q = extraQueryFor(q);
    var result = q.ToList();
    if (listProp != null && listProp.CanWrite) {
      if (listProp.PropertyType.IsArray) listProp.SetValue(owner, result.ToArray());
      else if (listProp.PropertyType.IsAssignableFrom(typeof(List<T>))) listProp.SetValue(owner, result);
    }
    return Task.FromResult(result.ToArray());
  }

  public static Task<T> ResolveLocalId<T>(object owner, string propertyName) where T : class {
    var context = (owner as IHaveContext)?.Context;
    var p = Prop(owner.GetType(), propertyName);
    if (p != null && SafeGet(p, owner) is T have) return Task.FromResult(have);
    var found = FindLinked(StoreOf(context), typeof(T), owner, propertyName) as T;
    if (found != null) {
      if (context != null) Adopt(context, found, DataModelTracking.Full);
      if (p != null && p.CanWrite && p.PropertyType.IsInstanceOfType(found)) p.SetValue(owner, found);
    }
    return Task.FromResult(found);
  }

  public static Task<T> ResolveForeignId<T>(object owner, string propertyName, string foreignKeyName) where T : class {
    var context = (owner as IHaveContext)?.Context;
    var p = Prop(owner.GetType(), propertyName);
    if (p != null && SafeGet(p, owner) is T have) return Task.FromResult(have);
    var fk = Prop(typeof(T), foreignKeyName);
    var key = Key(owner);
    var found = key == null || fk == null ? null
      : StoreOf(context).All<T>().FirstOrDefault(o => Key(SafeGet(fk, o)) == key && SameKeys(o, foreignKeyName[..^2], owner));
    if (found != null) {
      if (context != null) Adopt(context, found, DataModelTracking.Full);
      if (p != null && p.CanWrite) p.SetValue(owner, found);
    }
    return Task.FromResult(found);
  }

  /// <summary>A new child model: same context, keyed under its parent, linked back to it.</summary>
  public static T CreateChild<T>(object parent, IZContext context, string parentId, object childKey) where T : DataObject, new() {
    var child = new T { Context = context };
    if (child is ModelId m) {
      m.Id = ModelId.CreateChildId(parentId, Key(childKey));
    } else if (Prop(typeof(T), "Id") is { CanWrite: true } id && id.PropertyType.IsInstanceOfType(childKey)) {
      id.SetValue(child, childKey);
    }
    var back = PropsOf(typeof(T)).FirstOrDefault(p => p.CanWrite && IsModel(p.PropertyType) && p.PropertyType.IsInstanceOfType(parent));
    if (back != null) {
      back.SetValue(child, parent);
      SetKey(child, Prop(typeof(T), back.Name + "Id"), Key(parent));
    }
    return child;
  }
}
