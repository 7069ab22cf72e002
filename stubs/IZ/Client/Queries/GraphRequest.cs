// Stand-in for the IZ client's GraphQL request: an operation as the GraphQL JSON payload, and the files sent beside it.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using IZ.Core.Api;
using IZ.Core.Utils;
using StrawberryShake;

namespace IZ.Client.Queries;

public class GraphRequest {
  public string Query { get; init; }

  public string OperationName { get; init; }

  public IReadOnlyDictionary<string, object> Variables { get; init; }

  /// <summary>The GraphQL JSON payload: query, variables, operationName.</summary>
  public string ToPayload() => JsonSerializer.Serialize(new Dictionary<string, object> {
    ["query"] = Query,
    ["variables"] = Variables,
    ["operationName"] = OperationName,
  }, ZApiTypes.JsonOptions);
}

public static class GraphRequests {
  /// <summary>The operation as a GraphQL request, and its files in the order of their variables (a file's variable is null).</summary>
  public static (GraphRequest Request, List<IFileUpload> FileUploads) ToGraphRequest(this OperationRequest request) {
    var files = request.Files.Values.Where(f => f.HasValue).Select(f => (IFileUpload)new FileUploadArg(f.Value.FileName,
      ReadAll(f.Value.Content), MimeTypeMap.GetMimeType(f.Value.FileName ?? ""))).ToList();
    return (new GraphRequest { Query = request.Document, OperationName = request.Name, Variables = request.Variables }, files);
  }

  private static byte[] ReadAll(Stream stream) {
    using var ms = new MemoryStream();
    stream.CopyTo(ms);
    return ms.ToArray();
  }
}
