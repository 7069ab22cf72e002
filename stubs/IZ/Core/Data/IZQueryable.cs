// Stand-in for the IZ framework's data queries: filters, eager-load markers and sorting over the in-memory store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using IZ.Core.Contexts;

namespace IZ.Core.Data;

public interface IZQueryable<T> : IEnumerable<T> {
  IZContext Context { get; }

  IZQueryable<T> Filter(Expression<Func<T, bool>> predicate);

  IPreFetched<T, TRelated> Fetch<TRelated>(Expression<Func<T, TRelated>> related);

  IZQueryable<T> OrderBy<TKey>(Expression<Func<T, TKey>> key);

  IZQueryable<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> key);

  IZQueryable<T> SortAsc<TKey>(Expression<Func<T, TKey>> key);

  IZQueryable<T> SortDesc<TKey>(Expression<Func<T, TKey>> key);

  IZQueryable<T> Take(int count);
}

/// <summary>A query with an eager-load of a related model (or list), after which ThenFetch loads the next level.</summary>
public interface IPreFetched<T, out TRelated> : IZQueryable<T> { }

public static class ZQueryables {
  public static IPreFetched<T, TNext> ThenFetch<T, TRelated, TNext>(this IPreFetched<T, TRelated> query,
    Expression<Func<TRelated, TNext>> next)
    => ((ZQueryable<T>)query).AddThenFetch(next);

  public static IPreFetched<T, TNext> ThenFetch<T, TRelated, TNext>(this IPreFetched<T, IEnumerable<TRelated>> query,
    Expression<Func<TRelated, TNext>> next)
    => ((ZQueryable<T>)query).AddThenFetch(next);
}

/// <summary>The in-memory query: a source of objects, filters (compiled expression trees), fetches, order and paging.</summary>
public class ZQueryable<T> : IZQueryable<T> {
  private readonly Func<IEnumerable<T>> _source;
  private readonly List<Func<T, bool>> _filters = new();
  private readonly List<Func<IEnumerable<T>, IEnumerable<object>>> _fetches = new();
  private readonly List<(Func<T, object> key, bool desc)> _order = new();
  private int? _take;
  private Func<IEnumerable<T>, IEnumerable<object>> _lastLevel;

  public IZContext Context { get; }

  public DataModelTracking Tracking { get; }

  public ZQueryable(IZContext context, Func<IEnumerable<T>> source, DataModelTracking tracking = DataModelTracking.Full) {
    Context = context;
    _source = source;
    Tracking = tracking;
  }

  protected ZQueryable(ZQueryable<T> from) {
    Context = from.Context;
    Tracking = from.Tracking;
    _source = from._source;
    _filters.AddRange(from._filters);
    _fetches.AddRange(from._fetches);
    _order.AddRange(from._order);
    _take = from._take;
    _lastLevel = from._lastLevel;
  }

  private ZQueryable<T> With(Action<ZQueryable<T>> change) {
    var q = new ZQueryable<T>(this);
    change(q);
    return q;
  }

  public IZQueryable<T> Filter(Expression<Func<T, bool>> predicate) {
    var f = predicate.Compile();
    return With(q => q._filters.Add(o => {
      try {
        return f(o);
      } catch (NullReferenceException) {
        // a navigation the filter walks through is not there: the row does not match (as in a database join)
        return false;
      }
    }));
  }

  public IPreFetched<T, TRelated> Fetch<TRelated>(Expression<Func<T, TRelated>> related) {
    var member = (related.Body as MemberExpression)?.Member.Name;
    var get = related.Compile();
    Func<IEnumerable<T>, IEnumerable<object>> level = results => {
      var found = new List<object>();
      foreach (var o in results) {
        if (member != null) DataLinks.LoadRelated(Context, o, member);
        Collect(found, get(o));
      }
      return found;
    };
    var q = With(x => {
      x._fetches.Add(level);
      x._lastLevel = level;
    });
    return new PreFetched<TRelated>(q);
  }

  internal IPreFetched<T, TNext> AddThenFetch<TRelated, TNext>(Expression<Func<TRelated, TNext>> related) {
    var prevLevel = _lastLevel ?? (results => results.Cast<object>());
    var member = (related.Body as MemberExpression)?.Member.Name;
    var next = related.Compile();
    Func<IEnumerable<T>, IEnumerable<object>> level = results => {
      var found = new List<object>();
      foreach (var parent in prevLevel(results)) {
        if (parent is not TRelated rel) continue;
        if (member != null) DataLinks.LoadRelated(Context, parent, member);
        Collect(found, next(rel));
      }
      return found;
    };
    var q = With(x => {
      x._fetches.Add(level);
      x._lastLevel = level;
    });
    return new PreFetched<TNext>(q);
  }

  private static void Collect(List<object> found, object value) {
    if (value is string || value == null) return;
    if (value is IEnumerable many)
      found.AddRange(many.Cast<object>().Where(v => v != null));
    else
      found.Add(value);
  }

  public IZQueryable<T> OrderBy<TKey>(Expression<Func<T, TKey>> key) => SortAsc(key);

  public IZQueryable<T> OrderByDescending<TKey>(Expression<Func<T, TKey>> key) => SortDesc(key);

  public IZQueryable<T> SortAsc<TKey>(Expression<Func<T, TKey>> key) {
    var k = key.Compile();
    return With(q => q._order.Add((o => k(o), false)));
  }

  public IZQueryable<T> SortDesc<TKey>(Expression<Func<T, TKey>> key) {
    var k = key.Compile();
    return With(q => q._order.Add((o => k(o), true)));
  }

  public IZQueryable<T> Take(int count) => With(q => q._take = count);

  /// <summary>Runs the query: filters, order, paging, then the fetches on the results.</summary>
  public List<T> Execute() {
    IEnumerable<T> rows = _source().Where(o => _filters.All(f => f(o)));
    IOrderedEnumerable<T> ordered = null;
    foreach (var (key, desc) in _order) {
      ordered = ordered == null
        ? (desc ? rows.OrderByDescending(key, ZComparer.Instance) : rows.OrderBy(key, ZComparer.Instance))
        : (desc ? ordered.ThenByDescending(key, ZComparer.Instance) : ordered.ThenBy(key, ZComparer.Instance));
    }
    rows = ordered ?? rows;
    if (_take.HasValue) rows = rows.Take(_take.Value);
    var list = rows.ToList();
    foreach (var fetch in _fetches) fetch(list).ToList();
    if (Context != null) {
      foreach (var o in list) DataLinks.Adopt(Context, o, Tracking);
    }
    return list;
  }

  public IEnumerator<T> GetEnumerator() => Execute().GetEnumerator();

  IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

  /// <summary>The same query, typed by the related object it fetched last.</summary>
  private sealed class PreFetched<TRelated> : ZQueryable<T>, IPreFetched<T, TRelated> {
    public PreFetched(ZQueryable<T> q) : base(q) { }
  }

  private sealed class ZComparer : IComparer<object> {
    public static readonly ZComparer Instance = new();

    public int Compare(object x, object y) => Comparer<object>.Default.Compare(x, y);
  }
}
