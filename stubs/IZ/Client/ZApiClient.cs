// Stand-in for the IZ client's api calls: a resolver call becomes a GraphQL operation sent through the IHttpConnection, its JSON objects again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using IZ.Client.Queries;
using IZ.Core.Api;
using IZ.Core.Api.Fragments;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Exceptions;
using IZ.Core.Utils;
using StrawberryShake;

namespace IZ.Client;

/// <summary>Names the root field of the call (its key in the type map), its arguments as variables and the field group as a fragment spread.</summary>
public class ZApiRequestFactory : IApiRequestFactory, IFragmentProvider {
  private readonly IZTypeMap _typeMap;

  public ZApiRequestFactory(IZTypeMap typeMap) {
    _typeMap = typeMap;
  }

  public async Task<OperationRequest> CreateRequestAsync(IZResult result, string fields) {
    var (op, _, key, method) = _typeMap.FindResolverMethod(result.ResolverType, result.Name);
    if (method == null) throw new InternalZException(result.Context, $"{result.ResolverType?.Name}.{result.Name} is not in the type map");
    var writer = new ZApiWriter(_typeMap, result.Context, true);
    var definitions = new List<string>();
    var arguments = new List<string>();
    var variables = new Dictionary<string, object>();
    var files = new Dictionary<string, Upload?>();
    for (var i = 0; i < method.Parameters.Count; i++) {
      var p = method.Parameters[i];
      var value = i < result.Arguments.Length ? result.Arguments[i] : p.DefaultValue;
      definitions.Add($"${p.Name}: {GraphTypeName(p.Type)}");
      arguments.Add($"{p.Name}: ${p.Name}");
      if (value is IFileUpload upload) {
        variables[p.Name] = null;
        files["variables." + p.Name] = new Upload(upload.OpenReadStream(), upload.Name);
      } else {
        variables[p.Name] = await writer.ToNodeAsync(value, p.Type);
      }
    }
    var operation = op == typeof(ZMutationBase) ? "mutation" : op == typeof(ZSubscriptionBase) ? "subscription" : "query";
    var document = $"{operation} {result.Name}{List(definitions)} {{ {key}{List(arguments)} {GetFragment(result.ResultType, fields)} }}";
    return new OperationRequest(result.Name, document, variables, files);
  }

  public string GetFragment(Type type, string fields) {
    var element = ZApiTypes.ElementType(type) ?? type;
    return ZApiTypes.IsScalar(element) || string.IsNullOrEmpty(fields) ? "" : $"{{ ...{fields} }}";
  }

  private static string List(List<string> items) => items.Count > 0 ? "(" + string.Join(", ", items) + ")" : "";

  private string GraphTypeName(Type type) {
    type = Nullable.GetUnderlyingType(type) ?? type;
    if (ZApiTypes.IsUpload(type)) return "Upload";
    var element = ZApiTypes.ElementType(type);
    if (element != null) return $"[{GraphTypeName(element)}]";
    if (type == typeof(string) || type == typeof(Guid)) return "String";
    if (type == typeof(bool)) return "Boolean";
    if (type == typeof(float) || type == typeof(double) || type == typeof(decimal)) return "Float";
    if (type.IsPrimitive) return "Int";
    return _typeMap.GetObjectDescriptor(type)?.InputName ?? type.Name;
  }
}

public static class ZApiClient {
  /// <summary>A client context is one whose services send operations (hold an IHttpConnection).</summary>
  public static bool IsClient(IZContext context) => context?.ServiceProvider?.GetService(typeof(IHttpConnection)) != null;

  /// <summary>Sends the call and reads its value; with a cache name, a result kept from an earlier same call is used instead.</summary>
  public static async ZTask<T> SendAsync<T>(IZResult<T> result, string fields, string cacheName) {
    var context = result.Context;
    var services = context.ServiceProvider;
    var typeMap = services.GetService(typeof(IZTypeMap)) as IZTypeMap
      ?? throw new InternalZException(context, "No IZTypeMap in the client's services");
    var factory = services.GetService(typeof(IApiRequestFactory)) as IApiRequestFactory ?? new ZApiRequestFactory(typeMap);
    var request = await factory.CreateRequestAsync(result, fields);

    var cache = cacheName == null ? null : services.GetService(typeof(IZClientCache)) as IZClientCache;
    var cachePath = cache?.DiskPath == null ? null
      : Path.Combine(cache.DiskPath, Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(
        cacheName + "\n" + request.Document + "\n" + JsonSerializer.Serialize(request.Variables, ZApiTypes.JsonOptions)))) + ".json");
    JsonNode value;
    if (cachePath != null && File.Exists(cachePath)) {
      ZContexts.Debug(context.Log, "[API] {name} from cache {path}", result.Name, cachePath);
      value = JsonNode.Parse(await File.ReadAllTextAsync(cachePath));
    } else {
      try {
        value = await PostAsync(context, services, request);
      } catch (ZException e) {
        // the app acts on it first (a warning, a deep link by its reason); the caller still gets it
        (context.App as IHandleZExceptions)?.HandleZException(e);
        throw;
      }
      if (cachePath != null) {
        Directory.CreateDirectory(cache.DiskPath);
        await File.WriteAllTextAsync(cachePath, value?.ToJsonString() ?? "null");
      }
    }
    return (T)new ZApiReader(typeMap, context, false).Convert(value, typeof(T));
  }

  /// <summary>Posts the operation and gives the value of its root field; GraphQL errors are thrown as a GraphException.</summary>
  private static async Task<JsonNode> PostAsync(IZContext context, IServiceProvider services, OperationRequest request) {
    var http = (IHttpConnection)services.GetService(typeof(IHttpConnection));
    ZContexts.Debug(context.Log, "[API] {op}", request.Document);
    await foreach (var response in http.ExecuteAsync(request)) {
      if (response.Exception is ZException ze) throw ze;
      if (response.Exception != null) throw new RemoteZException(context, response.Exception.Message, response.Exception);
      var body = JsonNode.Parse(response.Body?.RootElement.GetRawText() ?? "null");
      if (body?["errors"] is JsonArray { Count: > 0 } errors) {
        throw new GraphException(context, errors.Select(e => new GraphError {
          Message = e?["message"]?.ToString(),
          Path = e?["path"]?.AsArray().Select(p => (object)p?.ToString()).ToList(),
          Extensions = new GraphErrorExtensions { Reason = e?["extensions"]?["reason"]?.ToString(), Code = e?["extensions"]?["code"]?.ToString() },
        }).ToList(), request.Name);
      }
      return (body?["data"] as JsonObject)?.FirstOrDefault().Value?.DeepClone();
    }
    throw new RemoteZException(context, "No response to " + request.Name);
  }
}
