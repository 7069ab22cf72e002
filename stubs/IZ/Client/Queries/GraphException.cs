// Stand-in for the IZ client's GraphQL error: the errors a GraphQL response carried (message, path, extensions.reason).
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;

namespace IZ.Client.Queries;

public class GraphErrorExtensions {
  public string Reason { get; set; }

  public string Code { get; set; }
}

public class GraphError {
  public string Message { get; set; }

  public List<object> Path { get; set; }

  public GraphErrorExtensions Extensions { get; set; } = new();
}

public class GraphException : RemoteZException {
  public List<GraphError> Errors { get; }

  public string OperationId { get; }

  public GraphException(IZContext context, List<GraphError> errors, string operationId = null, Exception innerException = null)
    : base(context, string.Join("\n", (errors ?? new List<GraphError>()).Select(e => e.Message)), innerException) {
    Errors = errors ?? new List<GraphError>();
    OperationId = operationId;
  }
}
