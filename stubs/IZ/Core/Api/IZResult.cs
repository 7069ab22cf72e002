// Stand-in for the IZ framework's api results: a named resolver call with its arguments, run where the context says.
using System;
using System.Threading.Tasks;
using IZ.Client;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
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

  /// <summary>The resolver class (query, mutation or subscription) whose method made the result.</summary>
  Type ResolverType { get; }

  /// <summary>Runs the resolver's own code here (the server side of a request).</summary>
  Task<object> RunAsync(string fields = null);
}

public interface IZResult<T> : IZResult {
  /// <summary>Runs the call and gives its result; fields names the field group the caller wants back.</summary>
  ZTask<T> Execute(string fields = null);

  /// <summary>Runs the call, keeping the result under the name for later calls with the same arguments.</summary>
  ZTask<T> Cache(string name);
}

public class ZResult<T> : IZResult<T> {
  private readonly Func<ZSelectionSet, Task<T>> _fn;

  public IZContext Context { get; }

  public string Name { get; }

  public object[] Arguments { get; }

  public Type ResultType => typeof(T);

  public Type ResolverType { get; }

  public ZResult(IZContext context, string name, Func<ZSelectionSet, Task<T>> fn, object[] arguments, Type resolverType = null) {
    Context = context;
    Name = name;
    _fn = fn;
    Arguments = arguments ?? Array.Empty<object>();
    ResolverType = resolverType;
  }

  public async Task<object> RunAsync(string fields = null) => await _fn(new ZSelectionSet(fields));

  /// <summary>In a client context (one whose services hold an IHttpConnection) sends the call to the server; else runs it here.</summary>
  public ZTask<T> Execute(string fields = null)
    => ZApiClient.IsClient(Context) ? ZApiClient.SendAsync(this, fields ?? ApiFormat.Full, null) : new ZTask<T>(_fn(new ZSelectionSet(fields)));

  public ZTask<T> Cache(string name)
    => ZApiClient.IsClient(Context) ? ZApiClient.SendAsync(this, name, name) : new ZTask<T>(_fn(new ZSelectionSet(name)));

  public override string ToString() => $"<{Name}({string.Join(", ", Arguments)}) />";
}
