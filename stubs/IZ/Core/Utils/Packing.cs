// Stand-in for the IZ framework's packing helpers: lists kept in one stored string (a JSON array).
using System.Collections.Generic;
using System.Text.Json;

namespace IZ.Core.Utils;

public static class Packing {
  public static string PackList<T>(this IEnumerable<T> list) => JsonSerializer.Serialize(list);

  public static List<T> UnpackList<T>(string packed)
    => string.IsNullOrWhiteSpace(packed) ? new List<T>() : JsonSerializer.Deserialize<List<T>>(packed) ?? new List<T>();
}
