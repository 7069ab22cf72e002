// Stand-in for the IZ framework's resolver bases: query, mutation and subscription classes whose methods return IZResult.
using System;
using System.Threading.Tasks;
using IZ.Core.Contexts;

namespace IZ.Core.Api;

public abstract class ZOperationBase : LogicBase {
  protected ZOperationBase(IZContext context) : base(context) { }

  /// <summary>The result of the named method: fn computes it, args are the method's arguments (as sent to a server).</summary>
  protected IZResult<T> Result<T>(string name, Func<ZSelectionSet, Task<T>> fn, params object[] args)
    => new ZResult<T>(Context, name, fn, args, GetType());
}

public abstract class ZQueryBase : ZOperationBase {
  protected ZQueryBase(IZContext context) : base(context) { }
}

public abstract class ZMutationBase : ZOperationBase {
  protected ZMutationBase(IZContext context) : base(context) { }
}

public abstract class ZSubscriptionBase : ZOperationBase {
  protected ZSubscriptionBase(IZContext context) : base(context) { }
}
