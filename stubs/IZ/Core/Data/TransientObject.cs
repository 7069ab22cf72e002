// Stand-in for the IZ framework's base of context-bound objects (not stored): context, log, uuid, analytics event fields.
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;

namespace IZ.Core.Data;

public class TransientObject : IHaveContext, IHaveLogger, IDisposable {
  private string _uuid;

  public TransientObject() { }

  public TransientObject(IZContext context) {
    Context = context;
  }

  private IZContext _context;

  /// <summary>The context the object lives in; once set, it only changes where AllowContextChange says so.</summary>
  [JsonIgnore]
  public IZContext Context {
    get => _context;
    set {
      if (_context != null && value != null && !ReferenceEquals(_context, value) && !AllowContextChange)
        throw new Exceptions.InternalZException(value, $"{GetType().Name} already belongs to another context");
      _context = value;
    }
  }

  /// <summary>Whether the object may move to another context once it has one.</summary>
  protected virtual bool AllowContextChange => false;

  /// <summary>Moves the object to the context (the data layer does this when it hands a stored model to a request).</summary>
  internal void MoveToContext(IZContext context) => _context = context;

  [JsonIgnore]
  public IZLogger Log => Context?.Log ?? ZEnv.Log;

  /// <summary>Unique id of this instance (not stored).</summary>
  [JsonIgnore]
  public string Uuid => _uuid ??= Guid.NewGuid().ToString("N");

  /// <summary>Properties that describe this object in an analytics event.</summary>
  [JsonIgnore]
  public virtual Dictionary<string, object> EventProperties => new() { ["type"] = GetType().Name };

  /// <summary>Tags that group this object's analytics events.</summary>
  [JsonIgnore]
  public virtual Dictionary<string, object> EventTags => new();

  [JsonIgnore]
  public bool IsDisposed { get; private set; }

  public virtual void Dispose() {
    IsDisposed = true;
  }
}
