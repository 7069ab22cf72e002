// Stand-in for the IZ framework's data seeds: each seed knows its stubs and upserts them; the runner gives each seed its context.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;

namespace IZ.Core.Data.Seeds;

public interface IDataSeed {
  /// <summary>Whether clients stub the seed's library too (without a server).</summary>
  bool StubOnClient { get; }

  /// <summary>Loads the seed's stubs in the context (a client's local library).</summary>
  void StubLibrary(IZContext context);

  /// <summary>Upserts the seed's stubs into the context's data.</summary>
  Task Run(IZContext context);
}

public abstract class DataSeed : LogicBase, IDataSeed {
  public virtual bool StubOnClient => false;

  public abstract void StubLibrary(IZContext context);

  public async Task Run(IZContext context) {
    Context = context;
    await Exec();
    await context.Data.SaveAsync();
  }

  protected abstract Task Exec();

  /// <summary>Runs the seeds in order, each in the context; a failing seed is logged and the others still run.</summary>
  public static async Task RunAll(IZContext context, IEnumerable<IDataSeed> seeds) {
    foreach (var seed in seeds) {
      var sw = Stopwatch.StartNew();
      try {
        ZContexts.Information(context.Log, "[SEED] {seed} start", seed.GetType().Name);
        await seed.Run(context);
        ZContexts.Information(context.Log, "[SEED] {seed} done in {ms}ms", seed.GetType().Name, sw.ElapsedMilliseconds);
      } catch (Exception e) {
        ZContexts.Error(context.Log, e, "[SEED] {seed} failed", seed.GetType().Name);
      }
    }
  }
}

public abstract class DataSeed<TModel, TStub> : DataSeed where TModel : DataObject, new() where TStub : DataStubId<TModel> {
  private List<TStub> _stubs;

  /// <summary>The seed's stubs (loaded on first use).</summary>
  public List<TStub> Stubs => _stubs ??= GetStubs().GetAwaiter().GetResult().OrderBy(s => s.Order).ToList();

  /// <summary>The stored models, after the seed ran (in stub order, also found by id).</summary>
  public DataSeedModels<TModel> Models { get; private set; } = new();

  protected abstract Task<List<TStub>> GetStubs();

  /// <summary>The query that loads the seed's existing models (with what the stubs compare against).</summary>
  protected virtual IZQueryable<TModel> FetchQuery() => Context.QueryFor<TModel>();

  public override void StubLibrary(IZContext context) {
    Context = context;
    _stubs = null;
    _ = Stubs;
  }

  protected override async Task Exec() {
    _stubs = (await GetStubs()).OrderBy(s => s.Order).ToList();
    var existing = await FetchQuery().LoadDataModelsAsync();
    var models = new DataSeedModels<TModel>();
    foreach (var stub in _stubs) {
      var have = existing.FirstOrDefault(m => m.KeyId == stub.ItemId);
      models.Add((await stub.Upsert(Context, have)).DbData);
    }
    Models = models;
  }
}

/// <summary>A seed's stored models: a list in stub order that also finds a model by its key.</summary>
public class DataSeedModels<TModel> : List<TModel> where TModel : DataObject {
  public bool TryGetValue(string id, out TModel model) {
    model = this.FirstOrDefault(m => m.KeyId == id);
    return model != null;
  }
}
