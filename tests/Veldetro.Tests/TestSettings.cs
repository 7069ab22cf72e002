using IZ.Core;
using IZ.Core.Contexts;
using Xunit;

// The seeds of TuneLib and the client's app singleton are process-wide: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Veldetro.Tests;

/// <summary>
/// Gives tests that build models without the server a root that shares no data with other tests.
/// </summary>
public static class TestContexts
{
    /// <summary>A root context of its own, with an empty in-memory data layer.</summary>
    public static ZRootContext Root() => new(new ZApp("Veldetro.Tests", "127.0.0.1", ZEnvironment.Testing), null);
}
