// Stand-in for the IZ framework's batched loader (Context.Resolver): loads related rows by key, once per context.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IZ.Core.Contexts;

public interface IZResolver {
  /// <summary>
  /// The rows for the key: those given (when there are any), else what the loader finds for the key
  /// (one load per name and key in this context).
  /// </summary>
  Task<IEnumerable<T>> LoadArray<TKey, T>(string name, Func<IEnumerable<TKey>, Task<ILookup<TKey, T>>> loader, TKey key,
    IEnumerable<T> have = null);
}

public class ZResolver : IZResolver {
  private readonly ConcurrentDictionary<(string, object), Task<object>> _loaded = new();

  public async Task<IEnumerable<T>> LoadArray<TKey, T>(string name, Func<IEnumerable<TKey>, Task<ILookup<TKey, T>>> loader,
    TKey key, IEnumerable<T> have = null) {
    if (have != null && have.Any()) return have;
    var loaded = await _loaded.GetOrAdd((name + ":" + typeof(T).FullName, key), async _ => {
      var lookup = await loader(new[] { key });
      return (object)lookup[key].ToList();
    });
    return (List<T>)loaded;
  }
}
