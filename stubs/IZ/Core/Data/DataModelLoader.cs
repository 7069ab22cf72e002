// Stand-in for the IZ framework's model loading helpers: run queries, load by id, upsert.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;

namespace IZ.Core.Data;

public static class DataModelLoader {
  public static IZQueryable<T> Filter<T>(IZQueryable<T> query, Expression<Func<T, bool>> predicate) => query.Filter(predicate);

  /// <summary>All models the query finds.</summary>
  public static Task<List<T>> LoadDataModelsAsync<T>(this IZQueryable<T> query) => Task.FromResult(query.ToList());

  /// <summary>The first model the query finds, or null.</summary>
  public static Task<T> LoadDataModelAsync<T>(this IZQueryable<T> query) => Task.FromResult(query.Take(1).FirstOrDefault());

  /// <summary>The first model the query finds; throws NotFoundZException with the message when there is none.</summary>
  public static async Task<T> LoadDataModelAsync<T>(this IZQueryable<T> query, string notFoundMessage) {
    var found = await LoadDataModelAsync(query);
    if (found == null) throw new NotFoundZException(query.Context, notFoundMessage ?? "Missing " + typeof(T).Name);
    return found;
  }

  /// <summary>A query for the model of type T with the key.</summary>
  public static IZQueryable<T> QueryForId<T>(IZContext context, string id) where T : class
    => context.QueryFor<T>().Filter(m => ZDataStore.KeyOf(m) == id);

  /// <summary>The model of type T with the id; throws NotFoundZException when there is none.</summary>
  public static Task<T> LoadRequiredModelId<T>(IZContext context, string id) where T : class
    => LoadDataModelAsync(QueryForId<T>(context, id), $"Missing {typeof(T).Name} {id}");

  /// <summary>
  /// Updates the model the query finds, or creates (and adds) a new one: the callback fills it in, told which of the two it is.
  /// </summary>
  public static async Task<T> UpsertModel<T>(IZContext context, IZQueryable<T> query, Func<T, DataState, Task> update)
    where T : class, new() {
    var model = await LoadDataModelAsync(query);
    if (model == null) {
      model = new T();
      if (model is TransientObject t) t.Context = context;
      await update(model, DataState.Created);
      await context.Data.AddAsync(model);
    } else {
      await update(model, DataState.Updated);
      context.Data.Track(model);
    }
    return model;
  }
}
