// Stand-in for the IZ framework's context helpers: Serilog-style logging, services, identity, queries, new models, requests.
using System;
using IZ.Core.Auth;
using IZ.Core.Data;
using Serilog;

namespace IZ.Core.Contexts;

public static class ZContexts {
  //- Logging -------------------

  public static void Verbose(ILogger log, string template, params object[] args) => log?.Verbose(template, args);

  public static void Debug(ILogger log, string template, params object[] args) => log?.Debug(template, args);

  public static void Information(ILogger log, string template, params object[] args) => log?.Information(template, args);

  public static void Warning(ILogger log, string template, params object[] args) => log?.Warning(template, args);

  public static void Warning(ILogger log, Exception ex, string template, params object[] args) => log?.Warning(ex, template, args);

  public static void Error(ILogger log, string template, params object[] args) => log?.Error(template, args);

  public static void Error(ILogger log, Exception ex, string template, params object[] args) => log?.Error(ex, template, args);

  //- Services -------------------

  public static T GetService<T>(this IZContext context) where T : class
    => context.ServiceProvider?.GetService(typeof(T)) as T;

  public static T GetRequiredService<T>(this IZContext context) where T : class
    => context.GetService<T>() ?? throw new InvalidOperationException($"No service {typeof(T).Name} in {context.GetType().Name}");

  //- Identity -------------------

  public static string CurrentUserId(IZContext context) => context?.CurrentIdentity?.UserId;

  /// <summary>The identity the context acts as (a visitor's when nobody is signed in).</summary>
  public static ZMyIdentity GetMyIdentity(this IZContext context) => new(context.CurrentIdentity);

  //- Data -------------------

  /// <summary>A query over the stored models of type T.</summary>
  public static IZQueryable<T> QueryFor<T>(this IZContext context, string queryName = null,
    DataModelTracking tracking = DataModelTracking.Full) where T : class
    => context.Data.Query<T>(tracking);

  /// <summary>A query for the model of type T with the key.</summary>
  public static IZQueryable<T> QueryForModelId<T, TKey>(this IZContext context, TKey id) where T : class
    => DataModelLoader.QueryForId<T>(context, Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture));

  /// <summary>A new model of type T in the context, with a generated id.</summary>
  public static T CreateModelId<T>(this IZContext context) where T : ModelId, new()
    => new() { Context = context, Id = ModelId.GenerateId() };

  //- Requests -------------------

  /// <summary>The resolver T, made for a request in this context.</summary>
  public static T BeginRequest<T>(this IZContext context) => (T)Activator.CreateInstance(typeof(T), context);
}
