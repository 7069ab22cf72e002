// Stand-in for the IZ framework's api results: a named resolver call with its arguments, run where the context says.
using System;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Utils;

namespace IZ.Core.Api;

/// <summary>The fields a caller asked for (a field group such as "Full" or "Me", or a selection).</summary>
public class ZSelectionSet {
  public string Fields { get; }

  public ZSelectionSet(string fields) {
    Fields = fields;
  }
}

public interface IZResult {
  IZContext Context { get; }

  /// <summary>The resolver method's name.</summary>
  string Name { get; }

  object[] Arguments { get; }

  Type ResultType { get; }

  /// <summary>Runs the resolver's own code here (the server side of a request).</summary>
  Task<object> RunAsync(string fields = null);
}

public interface IZResult<T> : IZResult {
  /// <summary>Runs the call and gives its result; fields names the field group the caller wants back.</summary>
  ZTask<T> Execute(string fields = null);

  /// <summary>Runs the call, keeping the result under the name for later calls with the same arguments.</summary>
  ZTask<T> Cache(string name);
}

/// <summary>Runs results somewhere else than here (e.g. a client sending them to the server); found in the context's services.</summary>
public interface IZResultExecutor {
  ZTask<T> Execute<T>(IZResult<T> result, string fields, string cacheName);
}

public class ZResult<T> : IZResult<T> {
  private readonly Func<ZSelectionSet, Task<T>> _fn;

  public IZContext Context { get; }

  public string Name { get; }

  public object[] Arguments { get; }

  public Type ResultType => typeof(T);

  public ZResult(IZContext context, string name, Func<ZSelectionSet, Task<T>> fn, object[] arguments) {
    Context = context;
    Name = name;
    _fn = fn;
    Arguments = arguments ?? Array.Empty<object>();
  }

  public async Task<object> RunAsync(string fields = null) => await _fn(new ZSelectionSet(fields));

  public ZTask<T> Execute(string fields = null) {
    var executor = Context?.ServiceProvider?.GetService(typeof(IZResultExecutor)) as IZResultExecutor;
    return executor != null ? executor.Execute(this, fields, null) : new ZTask<T>(_fn(new ZSelectionSet(fields)));
  }

  public ZTask<T> Cache(string name) {
    var executor = Context?.ServiceProvider?.GetService(typeof(IZResultExecutor)) as IZResultExecutor;
    return executor != null ? executor.Execute(this, null, name) : new ZTask<T>(_fn(new ZSelectionSet(null)));
  }

  public override string ToString() => $"<{Name}({string.Join(", ", Arguments)}) />";
}
