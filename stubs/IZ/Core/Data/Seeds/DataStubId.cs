// Stand-in for the IZ framework's seed stubs: the data a model should have, upserted into the store under the stub's id.
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using IZ.Core.Contexts;

namespace IZ.Core.Data.Seeds;

public abstract class DataStubId<T> : IItemizable where T : DataObject, new() {
  protected string _id;

  /// <summary>The id the model is stored under.</summary>
  public string ItemId => _id;

  /// <summary>The values the stub gives its model (null when the stub fills the model itself).</summary>
  public T StubData { get; }

  /// <summary>The stored model (after Upsert).</summary>
  public T DbData { get; private set; }

  /// <summary>The model being upserted (once there is one), else the stub's own data.</summary>
  public T Data => DbData ?? StubData;

  /// <summary>Where the stub comes among its seed's stubs.</summary>
  public int Order { get; set; }

  protected DataStubId(string id) {
    _id = id;
  }

  protected DataStubId(T data) : this(data.KeyId, data) { }

  protected DataStubId(string id, T data) {
    _id = id;
    StubData = data;
  }

  /// <summary>Updates the existing model (or the stored one with this id), or creates and adds a new one.</summary>
  public async Task<DataStubId<T>> Upsert(IZContext context, T existing = null) {
    var model = existing ?? context.QueryFor<T>().Filter(m => m.KeyId == _id).FirstOrDefault();
    var isInsert = model == null;
    if (isInsert) {
      model = new T { Context = context };
      if (model is ModelId m) m.Id = _id;
    }
    DbData = model;
    await UpdateDataModel(context, model, isInsert);
    if (isInsert) await context.Data.AddAsync(model);
    else context.Data.Track(model);
    return this;
  }

  /// <summary>Fills the model from the stub (by default: copies the stub data's values).</summary>
  protected virtual Task UpdateDataModel(IZContext context, T data, bool isInsert) {
    CopyStubDataValues(data);
    return Task.CompletedTask;
  }

  /// <summary>Copies every settable value of the stub's data onto the model (the context stays the model's).</summary>
  protected virtual void CopyStubDataValues(T destData) {
    if (StubData == null || ReferenceEquals(StubData, destData)) return;
    foreach (var p in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
      if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0 || p.Name == nameof(TransientObject.Context)) continue;
      p.SetValue(destData, p.GetValue(StubData));
    }
  }

  public static implicit operator T(DataStubId<T> stub) => stub?.Data;

  public override string ToString() => $"<{GetType().Name} {ItemId} />";
}
