// Stand-in for the IZ framework's api and data object bases: objects the api describes, and objects the data layer stores.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;

namespace IZ.Core.Data;

/// <summary>An object the api can send and receive.</summary>
public class ApiObject : TransientObject {
  public ApiObject() { }

  public ApiObject(IZContext context) : base(context) { }
}

/// <summary>An object the data layer stores (one table per type), found again by its key.</summary>
public class DataObject : ApiObject {
  public DataObject() { }

  public DataObject(IZContext context) : base(context) { }

  /// <summary>The key this object is stored under (unique within its table).</summary>
  [JsonIgnore]
  public virtual string KeyId => null;

  /// <summary>A new child model (same context), keyed under this model.</summary>
  public T CreateChildModelId<T, TKey>(TKey childKey) where T : DataObject, new()
    => DataLinks.CreateChild<T>(this, Context, KeyId, childKey);

  /// <summary>A new child model (same context) with a generated key under this model.</summary>
  public T CreateChildModelId<T>() where T : DataObject, new()
    => DataLinks.CreateChild<T>(this, Context, KeyId, ModelId.GenerateId(16));

  /// <summary>
  /// Loads the models of type T whose foreign key points at the given id, puts them in this model's list property
  /// and returns them.
  /// </summary>
  public Task<T[]> ResolveArray<T>(string id, string propertyName, string foreignKeyName,
    Func<IZQueryable<T>, IZQueryable<T>> extraQueryFor = null, string cacheKey = null) where T : class
    => DataLinks.ResolveArray(this, id, propertyName, foreignKeyName, extraQueryFor);

  /// <summary>Loads the model that this model's property names through its own foreign key (property + "Id").</summary>
  public ZResolution<T> ResolveLocalId<T>(string propertyName) where T : class
    => new(Context, GetType().Name + "." + propertyName, () => DataLinks.ResolveLocalId<T>(this, propertyName));

  /// <summary>Loads the model whose foreign key (on its side) points at this model.</summary>
  public ZResolution<T> ResolveForeignId<T>(string propertyName, string foreignKeyName) where T : class
    => new(Context, GetType().Name + "." + propertyName,
      () => DataLinks.ResolveForeignId<T>(this, propertyName, foreignKeyName));

  public override Dictionary<string, object> EventProperties {
    get {
      var props = base.EventProperties;
      props["id"] = KeyId;
      return props;
    }
  }
}
