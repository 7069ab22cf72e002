// Stand-in for the IZ framework's api server: runs a GraphQL request against a type map (resolver, arguments, result, data, JSON).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using GraphQLParser;
using GraphQLParser.AST;
using IZ.Client.Queries;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;

namespace IZ.Server;

/// <summary>One GraphQL request: the operation, its variables, the files sent with it, and who sends it.</summary>
public class ZApiRequest {
  public string Query { get; set; }

  public string OperationName { get; set; }

  public JsonObject Variables { get; set; } = new();

  /// <summary>Files by key; the variable a file fills holds its key.</summary>
  public Dictionary<string, IFileUpload> Files { get; } = new();

  public string SessionToken { get; set; }

  public string ClientId { get; set; }

  /// <summary>The request of a GraphQL JSON payload (query, variables, operationName).</summary>
  public static ZApiRequest FromPayload(string json) {
    var payload = JsonNode.Parse(json) as JsonObject ?? new JsonObject();
    return new ZApiRequest {
      Query = payload["query"]?.ToString(),
      OperationName = payload["operationName"]?.ToString(),
      Variables = payload["variables"] as JsonObject ?? new JsonObject(),
    };
  }

  /// <summary>Puts a file where the multipart map points it (e.g. "variables.file"): the variable then holds the file's key.</summary>
  public void MapFile(string key, IFileUpload file, IEnumerable<string> paths) {
    Files[key] = file;
    foreach (var path in paths.Where(p => p.StartsWith("variables."))) {
      var parts = path.Split('.');
      JsonNode node = Variables;
      for (var i = 1; i < parts.Length - 1; i++) node = node is JsonArray a ? a[int.Parse(parts[i])] : node?[parts[i]];
      if (node is JsonArray array) array[int.Parse(parts[^1])] = key;
      else if (node is JsonObject o) o[parts[^1]] = key;
    }
  }
}

public class ZApiExecutor {
  private readonly IZRootContext _root;
  private readonly IZTypeMap _typeMap;

  public ZApiExecutor(IZRootContext root, IZTypeMap typeMap) {
    _root = root;
    _typeMap = typeMap;
  }

  /// <summary>Runs every root field of the operation in one request context and gives the GraphQL JSON response.</summary>
  public async Task<byte[]> ExecuteAsync(ZApiRequest request) {
    var errors = new List<(string Message, string Path, string Reason)>();
    using var ms = new MemoryStream();
    await using var w = new Utf8JsonWriter(ms);
    w.WriteStartObject();
    w.WritePropertyName("data");
    try {
      var document = Parser.Parse(request.Query ?? "");
      var operation = document.Definitions.OfType<GraphQLOperationDefinition>()
        .FirstOrDefault(o => request.OperationName == null || o.Name?.StringValue == request.OperationName)
        ?? throw new ZException(null, "No operation " + request.OperationName) { Reason = "BadRequest" };
      var fragments = document.Definitions.OfType<GraphQLFragmentDefinition>().ToDictionary(f => f.FragmentName.Name.StringValue);
      var identity = ResolveIdentity(request.SessionToken, request.ClientId);
      using var context = CreateRequestContext(identity);
      var opType = operation.Operation switch {
        OperationType.Mutation => typeof(ZMutationBase),
        OperationType.Subscription => typeof(ZSubscriptionBase),
        _ => typeof(ZQueryBase),
      };
      w.WriteStartObject();
      foreach (var field in operation.SelectionSet.Selections.OfType<GraphQLField>()) {
        var output = (field.Alias?.Name ?? field.Name).StringValue;
        w.WritePropertyName(output);
        try {
          w.WriteRawValue(await ExecuteField(context, request, opType, field, fragments), true);
        } catch (Exception e) {
          var ex = Unwrap(e);
          if (ex is ZException) ZContexts.Warning(context.Log, "[API] {field} failed: {msg}", output, ex.Message);
          else ZContexts.Error(context.Log, ex, "[API] {field} failed: {msg}", output, ex.Message);
          errors.Add((ex.Message, output, ReasonOf(ex)));
          w.WriteNullValue();
        }
      }
      w.WriteEndObject();
    } catch (Exception e) {
      var ex = Unwrap(e);
      errors.Add((ex.Message, null, ReasonOf(ex) ?? (ex is GraphQLParser.Exceptions.GraphQLParserException ? "BadRequest" : null)));
      w.WriteNullValue();
    }
    if (errors.Count > 0) {
      w.WriteStartArray("errors");
      foreach (var (message, path, reason) in errors) {
        w.WriteStartObject();
        w.WriteString("message", message);
        if (path != null) {
          w.WriteStartArray("path");
          w.WriteStringValue(path);
          w.WriteEndArray();
        }
        w.WriteStartObject("extensions");
        if (reason != null) w.WriteString("reason", reason);
        w.WriteEndObject();
        w.WriteEndObject();
      }
      w.WriteEndArray();
    }
    w.WriteEndObject();
    await w.FlushAsync();
    return ms.ToArray();
  }

  /// <summary>The JSON value of one root field (written apart, so that a failure midway leaves the response whole).</summary>
  private async Task<byte[]> ExecuteField(IZContext context, ZApiRequest request, Type opType, GraphQLField field,
    Dictionary<string, GraphQLFragmentDefinition> fragments) {
    var name = field.Name.StringValue;
    var (_, resolverType, _, method) = _typeMap.FindRootMethod(opType, name);
    if (method == null) throw new ZException(context, $"No field {name} on {opType.Name}") { Reason = "BadRequest" };
    if (!ZApiTypes.IsAuthorized(context.CurrentIdentity, method.Authorize))
      throw new ZUnauthorizedException($"{name} is not allowed for {context.CurrentIdentity?.UserId ?? "a visitor"}", context);
    ZContexts.Information(context.Log, "[API] {op} {field} by {user}", opType.Name, name, context.CurrentIdentity?.UserId);

    var reader = new ZApiReader(_typeMap, context, true, request.Files);
    var args = method.Parameters.Select(p => {
      var arg = field.Arguments?.Items.FirstOrDefault(a => a.Name.StringValue == p.Name);
      return arg == null ? p.DefaultValue : reader.Convert(ToJson(arg.Value, request.Variables), p.Type);
    }).ToArray();
    var resolver = Activator.CreateInstance(resolverType, context);
    var selection = ToSelection(field.SelectionSet, fragments);
    var value = await ZApiTypes.AwaitValue(method.Invoke(context, resolver, args), selection?.Groups.FirstOrDefault());
    await context.Data.SaveAsync();
    using var ms = new MemoryStream();
    await using (var w = new Utf8JsonWriter(ms))
      await new ZApiWriter(_typeMap, context, false).WriteAsync(w, value, ZApiTypes.ResultType(method.ReturnType), selection, null);
    return ms.ToArray();
  }

  /// <summary>The identity of the session with the token (a visitor's when there is none, or it has expired).</summary>
  private IZIdentity ResolveIdentity(string token, string clientId) {
    var store = _root.Data?.Store;
    var session = string.IsNullOrEmpty(token) ? null : store?.All<IZSession>().FirstOrDefault(s => s.Token == token);
    if (session != null && session.ExpiresAt != default && session.ExpiresAt < DateTime.UtcNow) session = null;
    var user = session?.IZUser ?? (session?.UserId == null ? null : store?.Find<IZUser>(session.UserId));
    return new ZIdentity(session, clientId) { IZUser = user };
  }

  private IZContext CreateRequestContext(IZIdentity identity)
    => _root is ZRootContext root ? root.CreateRequestContext(identity) : new ZContext(_root.App, _root.ServiceProvider, _root, identity);

  //- GraphQL -------------------

  private static ZSelection ToSelection(GraphQLSelectionSet set, Dictionary<string, GraphQLFragmentDefinition> fragments) {
    if (set == null) return null;
    var selection = new ZSelection();
    foreach (var node in set.Selections) {
      switch (node) {
        case GraphQLField f:
          selection.Fields.Add(new ZSelectedField {
            Name = f.Name.StringValue, Alias = f.Alias?.Name.StringValue, Selection = ToSelection(f.SelectionSet, fragments),
          });
          break;
        case GraphQLFragmentSpread spread when fragments.TryGetValue(spread.FragmentName.Name.StringValue, out var fragment):
          selection.OnTypes.Add((fragment.TypeCondition.Type.Name.StringValue, ToSelection(fragment.SelectionSet, fragments)));
          break;
        case GraphQLFragmentSpread spread:
          // A spread of no fragment of the document names a field group (ApiFormat).
          selection.Groups.Add(spread.FragmentName.Name.StringValue);
          break;
        case GraphQLInlineFragment inline when inline.TypeCondition != null:
          selection.OnTypes.Add((inline.TypeCondition.Type.Name.StringValue, ToSelection(inline.SelectionSet, fragments)));
          break;
        case GraphQLInlineFragment inline:
          var inner = ToSelection(inline.SelectionSet, fragments);
          selection.Fields.AddRange(inner.Fields);
          selection.Groups.AddRange(inner.Groups);
          selection.OnTypes.AddRange(inner.OnTypes);
          break;
      }
    }
    return selection;
  }

  private static JsonNode ToJson(GraphQLValue value, JsonObject variables) => value switch {
    GraphQLVariable v => variables[v.Name.StringValue]?.DeepClone(),
    GraphQLNullValue => null,
    GraphQLStringValue s => JsonValue.Create(s.Value.ToString()),
    GraphQLEnumValue e => JsonValue.Create(e.Name.StringValue),
    GraphQLBooleanValue b => JsonValue.Create(b is GraphQLTrueBooleanValue),
    GraphQLIntValue i => JsonNode.Parse(i.Value.ToString()),
    GraphQLFloatValue f => JsonNode.Parse(f.Value.ToString()),
    GraphQLListValue l => new JsonArray((l.Values ?? new List<GraphQLValue>()).Select(x => ToJson(x, variables)).ToArray()),
    GraphQLObjectValue o => new JsonObject((o.Fields ?? new List<GraphQLObjectField>())
      .Select(f => KeyValuePair.Create(f.Name.StringValue, ToJson(f.Value, variables)))),
    _ => null,
  };

  //- Errors -------------------

  private static Exception Unwrap(Exception e) {
    while (e is TargetInvocationException or AggregateException && e.InnerException != null) e = e.InnerException;
    return e;
  }

  private static string ReasonOf(Exception e) => e switch {
    GraphException g => g.Errors.Select(x => x.Extensions?.Reason).FirstOrDefault(r => r != null) ?? g.Reason,
    ZException z => z.Reason,
    _ => null,
  };
}
