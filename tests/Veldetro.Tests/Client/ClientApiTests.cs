using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Server;
using Lib;
using Microsoft.Extensions.DependencyInjection;
using UnityEngine;
using Veldetro.Core.Songs;
using Veldetro.Core.Synths;
using Veldetro.Core.Types;
using Veldetro.Tests.Server;
using Xunit;

namespace Veldetro.Tests.Client;

public class ClientApiTests
{
    /// <summary>Runs frames of the Unity player until the task is done (the web request completes on the frame loop).</summary>
    private static T RunFrames<T>(Task<T> task)
    {
        var until = DateTime.UtcNow.AddSeconds(30);
        while (!task.IsCompleted && DateTime.UtcNow < until)
        {
            PlayerLoop.RunFrame();
            Thread.Sleep(5);
        }

        return task.GetAwaiter().GetResult();
    }

    [Fact]
    public void TheClientGetsTheServersSynthsThroughItsHttpConnection()
    {
        var root = new ZRootContext(new ZApp("Chordzy", "127.0.0.1", ZEnvironment.Testing), new ServiceCollection().BuildServiceProvider());
        var grand = new InstrumentSynthesizer { Id = "grand", Name = "Stereo Grand", PublicOrder = 1, InstrumentCategory = InstrumentCategory.Piano };
        var hidden = new InstrumentSynthesizer { Id = "hidden", Name = "Removed", PublicOrder = -1, InstrumentCategory = InstrumentCategory.Piano };
        root.Data.AddAsync(new List<InstrumentSynthesizer> { grand, hidden }).GetAwaiter().GetResult();
        root.Data.SaveAsync().GetAwaiter().GetResult();
        var host = new ZApiHost(root, new TuneTypeMap(), new ZApiHostSettings { Port = 0 });
        host.StartAsync().GetAwaiter().GetResult();
        var previousContext = SynchronizationContext.Current;
        try
        {
            // the player's folders, and the client's settings pointing at the server
            var dir = Directory.CreateTempSubdirectory("client-api").FullName;
            Application.persistentDataPath = Path.Combine(dir, "persistent");
            Application.temporaryCachePath = Path.Combine(dir, "cache");
            Resources.Folder = Path.Combine(dir, "Resources");
            Directory.CreateDirectory(Path.Combine(Resources.Folder, "synths"));
            // the synth list the client stubs its seed from (the seeds are process-wide: an empty one would stay cached)
            File.Copy(Path.Combine(ServerFixture.Root, "src/Assets/Resources/synths/files.json"), Path.Combine(Resources.Folder, "synths/files.json"));
            File.WriteAllText(Path.Combine(Resources.Folder, "appsettings.game.json"),
                $"{{ \"Url\": \"http://127.0.0.1:{host.Port}\" }}");
            PlayerLoop.Initialize();

            var tune = TuneUnityApp.Singleton.TuneUnity;
            var synths = RunFrames(ZContexts.BeginRequest<SynthQuery>(tune).GetSynths().Execute().AsTask());

            var synth = Assert.Single(synths);
            Assert.NotSame(grand, synth);
            Assert.Equal(("grand", "Stereo Grand", (short)1), (synth.Id, synth.Name, synth.PublicOrder));
            Assert.Same(tune, synth.Context);
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(previousContext);
            host.StopAsync().GetAwaiter().GetResult();
        }
    }
}
