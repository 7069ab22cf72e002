// Stand-in for the IZ framework's stored model with a string id: id helpers and the resolvers that load related models.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Contexts;

namespace IZ.Core.Data;

public class ModelId : DataObject, IItemizable {
  public const string ChildIdSeparator = "/";

  private const string IdChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

  public ModelId() { }

  public ModelId(IZContext context, string id) : base(context) {
    Id = id;
  }

  public virtual string Id { get; set; }

  [JsonIgnore]
  public override string KeyId => Id;

  [JsonIgnore]
  public string ItemId => Id;

  //- Ids -------------------

  /// <summary>A new random id of the given length (letters and digits).</summary>
  public static string GenerateId(int length = 22) => RandomNumberGenerator.GetString(IdChars, length);

  /// <summary>The id of a child object: the parent's id and the child's own key.</summary>
  public static string CreateChildId(string parentId, string childId, string separator = ChildIdSeparator)
    => parentId + separator + childId;

  public override string ToString() => $"<{GetType().Name}#{Id} />";
}

/// <summary>A pending load of one related model: required (throws when missing) or optional.</summary>
public class ZResolution<T> where T : class {
  private readonly IZContext _context;
  private readonly string _what;
  private readonly Func<Task<T>> _load;

  public ZResolution(IZContext context, string what, Func<Task<T>> load) {
    _context = context;
    _what = what;
    _load = load;
  }

  public async Task<T> Required()
    => await _load() ?? throw new Exceptions.NotFoundZException(_context, "Missing " + _what);

  public Task<T> Optional() => _load();
}
