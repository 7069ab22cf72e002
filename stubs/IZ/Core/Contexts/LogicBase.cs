// Stand-in for the IZ framework's base of logic objects (managers, converters, controllers): a context, its log, disposal.
using System;
using IZ.Core.Observability.Logging;

namespace IZ.Core.Contexts;

public abstract class LogicBase : IHaveContext, IHaveLogger, IDisposable {
  protected LogicBase() { }

  protected LogicBase(IZContext context) {
    Context = context;
  }

  public IZContext Context { get; set; }

  public IZLogger Log => Context?.Log ?? ZEnv.Log;

  public bool IsDisposed { get; private set; }

  public virtual void Dispose() {
    IsDisposed = true;
  }
}

/// <summary>Marks logic that runs while it is active (e.g. a grader).</summary>
public interface IActivate {
}
