// Stand-in for StrawberryShake's transport interfaces: the HTTP connection that sends operations, and the service types that dependency injection names.
using System.Collections.Generic;
using System.Text.Json;

namespace StrawberryShake;

public interface IHttpConnection
{
    IAsyncEnumerable<Response<JsonDocument>> ExecuteAsync(OperationRequest request);
}

/// <summary>Keeps operation results; only named as a service type.</summary>
public interface IOperationStore
{
}

/// <summary>Merges patch responses into a result; only named as a service type.</summary>
public interface IResultPatcher<TResponseBody>
{
}
