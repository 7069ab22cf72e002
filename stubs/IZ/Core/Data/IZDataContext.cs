// Stand-in for the IZ framework's unit of work (Context.Data): adds, removes and saves models in the store, stamping their dates.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;

namespace IZ.Core.Data;

public interface IZDataContext {
  ZDataStore Store { get; }

  /// <summary>Stores the model (and the models reachable from it); a list stores each of its models.</summary>
  Task AddAsync(object model);

  Task RemoveAsync(object model);

  /// <summary>Saves every model this context added or loaded, and the models reachable from them.</summary>
  Task SaveAsync();

  /// <summary>Saves when something was added or loaded since the last save.</summary>
  Task SaveIfNeededAsync();

  IZQueryable<T> Query<T>(DataModelTracking tracking = DataModelTracking.Full) where T : class;

  /// <summary>Remembers a loaded model, so that it is saved with the others.</summary>
  void Track(object model);
}

public class ZDataContext : IZDataContext {
  private readonly IZContext _context;
  private readonly List<object> _tracked = new();
  private bool _dirty;

  public ZDataStore Store { get; }

  public ZDataContext(IZContext context, ZDataStore store) {
    _context = context;
    Store = store;
  }

  public Task AddAsync(object model) {
    if (model is System.Collections.IEnumerable many && model is not DataObject) {
      foreach (var m in many) AddAsync(m);
      return Task.CompletedTask;
    }
    Track(model);
    var now = ZEnv.Now;
    foreach (var o in DataLinks.Reachable(model)) Write(o, now);
    return Task.CompletedTask;
  }

  public Task RemoveAsync(object model) {
    if (model is System.Collections.IEnumerable many && model is not DataObject) {
      foreach (var m in many) RemoveAsync(m);
      return Task.CompletedTask;
    }
    lock (_tracked) _tracked.Remove(model);
    foreach (var child in DataLinks.CascadedChildren(model)) Store.Remove(child);
    Store.Remove(model);
    return Task.CompletedTask;
  }

  public Task SaveAsync() {
    List<object> tracked;
    lock (_tracked) {
      tracked = _tracked.ToList();
      _dirty = false;
    }
    var now = ZEnv.Now;
    foreach (var root in tracked) {
      foreach (var o in DataLinks.Reachable(root)) Write(o, now);
    }
    return Task.CompletedTask;
  }

  /// <summary>
  /// Stores one model: its foreign keys set from its navigations, its CreatedAt stamped when unset, and its UpdatedAt when
  /// its values differ from those it was last stored with.
  /// </summary>
  private void Write(object o, DateTime now) {
    DataLinks.Link(o);
    if (o is TransientObject t) t.Context ??= _context;
    if (o is ICreatedAt c && c.CreatedAt == default) c.CreatedAt = now;
    if (Store.Put(o) && o is ITimeStampData u) {
      u.UpdatedAt = now;
      Store.Put(o);
    }
  }

  public Task SaveIfNeededAsync() => _dirty ? SaveAsync() : Task.CompletedTask;

  public IZQueryable<T> Query<T>(DataModelTracking tracking = DataModelTracking.Full) where T : class
    => new ZQueryable<T>(_context, () => Store.All<T>(), tracking);

  public void Track(object model) {
    if (model == null) return;
    lock (_tracked) {
      if (!_tracked.Contains(model)) _tracked.Add(model);
      _dirty = true;
    }
  }
}
