// Stand-in for the IZ framework's database: an in-memory store with one table per model type, rows found by key.
using System;
using System.Collections.Generic;
using System.Linq;

namespace IZ.Core.Data;

public class ZDataStore : IZDataRepository {
  /// <summary>The store of contexts that have no store of their own.</summary>
  public static ZDataStore Default { get; set; } = new();

  private readonly object _lock = new();
  private readonly Dictionary<Type, List<object>> _tables = new();

  /// <summary>The column values each stored object was last stored with (to tell an update).</summary>
  private readonly Dictionary<object, object[]> _values = new(ReferenceEqualityComparer.Instance);

  /// <summary>All stored objects of type T (subtypes included), in the order they were stored.</summary>
  public List<T> All<T>() {
    lock (_lock) {
      return _tables.Where(t => typeof(T).IsAssignableFrom(t.Key)).SelectMany(t => t.Value).Cast<T>().ToList();
    }
  }

  public List<object> All(Type type) {
    lock (_lock) {
      return _tables.Where(t => type.IsAssignableFrom(t.Key)).SelectMany(t => t.Value).ToList();
    }
  }


  /// <summary>The stored object of type T (or a subtype) with the key.</summary>
  public T Find<T>(string key) where T : class => Find(typeof(T), key) as T;

  public object Find(Type type, string key) {
    if (key == null) return null;
    lock (_lock) {
      return _tables.Where(t => type.IsAssignableFrom(t.Key)).SelectMany(t => t.Value)
        .FirstOrDefault(o => KeyOf(o) == key);
    }
  }

  /// <summary>
  /// Stores the object (an object of the same table with the same key is replaced) with its column values. Returns true when
  /// it replaces a stored row whose values differ (an update); false when it is new or unchanged.
  /// </summary>
  public bool Put(object o) {
    lock (_lock) {
      if (!_tables.TryGetValue(o.GetType(), out var rows)) _tables[o.GetType()] = rows = new List<object>();
      object[] before = null;
      if (rows.Contains(o)) {
        _values.TryGetValue(o, out before);
      } else {
        var key = KeyOf(o);
        var i = key == null ? -1 : rows.FindIndex(r => KeyOf(r) == key);
        if (i >= 0) {
          _values.Remove(rows[i], out before);
          rows[i] = o;
        } else {
          rows.Add(o);
        }
      }
      var values = _values[o] = DataLinks.ColumnValues(o);
      return before != null && !before.SequenceEqual(values);
    }
  }

  public bool Remove(object o) {
    lock (_lock) {
      _values.Remove(o);
      return _tables.TryGetValue(o.GetType(), out var rows) && rows.Remove(o);
    }
  }

  public static string KeyOf(object o) => (o as DataObject)?.KeyId;
}

/// <summary>Where models are kept (the in-memory store here).</summary>
public interface IZDataRepository {
}
