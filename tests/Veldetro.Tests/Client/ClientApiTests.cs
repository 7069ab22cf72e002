/*
 * The test stores two synthesizers on the server of the shared UnityPlayer fixture, one with a
 * negative PublicOrder, and saves them. On the player's main thread it then queries the synths
 * through the client's context and runs frames until the task completes. It expects only the synth
 * with a positive order back, as a new object bound to that context.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using Lib;
using Veldetro.Core.Songs;
using Veldetro.Core.Synths;
using Xunit;

namespace Veldetro.Tests.Client;

[Collection(nameof(UnityPlayer))]
public class ClientApiTests
{
    private readonly UnityPlayer _player;

    public ClientApiTests(UnityPlayer player)
    {
        _player = player;
    }

    [Fact]
    public void TheClientGetsTheServersSynthsThroughItsHttpConnection()
    {
        var root = _player.Root;
        var grand = new InstrumentSynthesizer { Id = "grand", Name = "Stereo Grand", PublicOrder = 1, InstrumentCategory = InstrumentCategory.Piano };
        var hidden = new InstrumentSynthesizer { Id = "hidden", Name = "Removed", PublicOrder = -1, InstrumentCategory = InstrumentCategory.Piano };
        root.Data.AddAsync(new List<InstrumentSynthesizer> { grand, hidden }).GetAwaiter().GetResult();
        root.Data.SaveAsync().GetAwaiter().GetResult();
        _player.OnMainThread(() =>
        {
            // the client's settings point at the player's server; the web request completes on the frame loop
            var tune = TuneUnityApp.Singleton.TuneUnity;
            var task = ZContexts.BeginRequest<SynthQuery>(tune).GetSynths().Execute().AsTask();
            // Blocking on the task without running frames would never let the request finish, so
            // the loop drives frames until the task is done.
            UnityPlayer.RunFramesUntil(() => task.IsCompleted);
            var synths = task.GetAwaiter().GetResult();

            var synth = Assert.Single(synths);
            // The synth came over HTTP, so it is a new object with the same fields, not the one
            // stored on the server.
            Assert.NotSame(grand, synth);
            Assert.Equal(("grand", "Stereo Grand", (short)1), (synth.Id, synth.Name, synth.PublicOrder));
            // The returned model carries the client's context, not the server's.
            Assert.Same(tune, synth.Context);
        });
    }
}
