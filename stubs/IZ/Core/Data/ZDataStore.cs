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

  public bool Contains(object o) {
    lock (_lock) {
      return _tables.TryGetValue(o.GetType(), out var rows) && rows.Contains(o);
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

  /// <summary>Stores the object; an object of the same table with the same key is replaced. Returns true when it is new.</summary>
  public bool Put(object o) {
    lock (_lock) {
      if (!_tables.TryGetValue(o.GetType(), out var rows)) _tables[o.GetType()] = rows = new List<object>();
      if (rows.Contains(o)) return false;
      var key = KeyOf(o);
      if (key != null) {
        var i = rows.FindIndex(r => KeyOf(r) == key);
        if (i >= 0) {
          rows[i] = o;
          return true;
        }
      }
      rows.Add(o);
      return true;
    }
  }

  public bool Remove(object o) {
    lock (_lock) {
      return _tables.TryGetValue(o.GetType(), out var rows) && rows.Remove(o);
    }
  }

  public static string KeyOf(object o) => (o as DataObject)?.KeyId;
}

/// <summary>Where models are kept (the in-memory store here).</summary>
public interface IZDataRepository {
  List<T> All<T>();

  T Find<T>(string key) where T : class;
}
