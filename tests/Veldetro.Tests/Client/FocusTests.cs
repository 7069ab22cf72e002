/*
 * Checks, on the shared Unity player's main thread, that losing the window focus pauses the loaded
 * main scene's app flow under the App source and stops the app's uptimer, and that regaining the
 * focus clears the pause and restarts the timer.
 */
using System.Collections.Generic;
using System.IO;
using Components.Pausing;
using Lib;
using UnityEngine;
using Veldetro.Host;
using Veldetro.Tests.Server;
using Xunit;

namespace Veldetro.Tests.Client;

/// <summary>The main scene in the test process, as the player runs it, losing and regaining the focus.</summary>
[Collection(nameof(UnityPlayer))]
public class FocusTests
{
    private readonly UnityPlayer _player;

    public FocusTests(UnityPlayer player)
    {
        _player = player;
    }

    [Fact]
    public void TheAppPausesWhileThePlayerHasLostTheFocus()
    {
        _player.OnMainThread(() =>
        {
            var scene = MainScene.Load(Path.Combine(ServerFixture.Root, "src", "Assets", "UI"));
            Assert.True(UnityPlayer.RunFramesUntil(() => !scene.AppFlow.SplashScreen.gameObject.activeSelf), "the start page did not open");
            var states = new List<PauseSource>();
            // The listener is added only after the start page is up, so the last assert sees just
            // the two updates that the focus changes cause: App, then None.
            scene.AppFlow.PauseStateUpdate.AddListener((state, _, _) => states.Add(state));
            var uptime = TuneUnity.Singleton.App.Uptimer;

            PlayerLoop.SetFocus(false);
            Assert.True(scene.AppFlow.IsPausedBy(PauseSource.App));
            Assert.False(uptime.IsRunning);

            PlayerLoop.SetFocus(true);
            Assert.Equal(PauseSource.None, scene.AppFlow.PauseState);
            Assert.True(uptime.IsRunning);
            Assert.Equal(new[] { PauseSource.App, PauseSource.None }, states);
        });
    }
}
