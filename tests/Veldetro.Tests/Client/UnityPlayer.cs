using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Server;
using Microsoft.Extensions.DependencyInjection;
using UnityEngine;
using Veldetro.Core.Types;
using Veldetro.Tests.Server;
using Xunit;

namespace Veldetro.Tests.Client;

/// <summary>
/// The Unity player of the test process, for the client tests that run in it: its folders, frame loop and the client app
/// are process-wide, so they share one copy of the resources, whose settings name a server of their own (its data is the
/// tests' to give).
/// </summary>
public class UnityPlayer : IAsyncLifetime
{
    /// <summary>
    /// The root context has an empty service provider; the tests supply the server's data
    /// themselves.
    /// </summary>
    public ZRootContext Root { get; } = new(new ZApp("Chordzy", "127.0.0.1", ZEnvironment.Testing), new ServiceCollection().BuildServiceProvider());

    public ZApiHost Host { get; private set; }

    /// <summary>The player's main-thread context: a test's continuations run on the frames it runs.</summary>
    public SynchronizationContext Context { get; private set; }

    public async Task InitializeAsync()
    {
        // Port 0 lets the system pick a free port; the copied resources are given this host so
        // their settings name it.
        Host = new ZApiHost(Root, new TuneTypeMap(), new ZApiHostSettings { Port = 0 });
        await Host.StartAsync();
        var dir = Directory.CreateTempSubdirectory("player").FullName;
        // The player's data and cache folders are redirected into the temp folder before the
        // resources are copied and the loop starts.
        Application.persistentDataPath = Path.Combine(dir, "persistent");
        Application.temporaryCachePath = Path.Combine(dir, "cache");
        Resources.Folder = ClientHost.CopyResources(dir, Host);

        // PlayerLoop.Initialize installs its own context on this thread. It is captured for
        // OnMainThread, then the previous one is restored so this thread keeps its own.
        var previous = SynchronizationContext.Current;
        PlayerLoop.Initialize();
        Context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(previous);
    }

    public Task DisposeAsync() => Host.StopAsync();

    /// <summary>Runs a test's body with the player's main-thread context as its own.</summary>
    public void OnMainThread(Action body)
    {
        var previous = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(Context);
        try
        {
            body();
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(previous);
        }
    }

    /// <summary>Runs frames of the player until the condition holds (false after 30 seconds).</summary>
    public static bool RunFramesUntil(Func<bool> condition)
    {
        // Measured against UTC time; the 5 ms sleep keeps the loop from spinning between frames.
        var until = DateTime.UtcNow.AddSeconds(30);
        while (!condition())
        {
            if (DateTime.UtcNow > until)
                return false;
            PlayerLoop.RunFrame();
            Thread.Sleep(5);
        }

        return true;
    }
}

/// <summary>
/// The player's folders, frame loop and app are process-wide, so these tests must never run in
/// parallel.
/// </summary>
[CollectionDefinition(nameof(UnityPlayer), DisableParallelization = true)]
public class UnityPlayerCollection : ICollectionFixture<UnityPlayer>
{
}
