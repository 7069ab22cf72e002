using System;
using System.IO;
using UnityEngine;

namespace Veldetro.Host;

/// <summary>
/// The client host: does the Unity player's part for the app (folders, the main scene, the frame loop) and reads typed
/// commands on standard input. Options: --data DIR (the player's persistent data), --resources DIR (the Resources
/// folder: appsettings.game.json names the server), --views DIR (the UXML views). As a player, it runs in its own folder,
/// where its assets lie (the exercises).
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        string Option(string name, string fallback)
        {
            var i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
        }

        var home = AppContext.BaseDirectory;
        Application.dataPath = home;
        Application.persistentDataPath = Path.GetFullPath(Option("--data",
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Chordzy")));
        Application.temporaryCachePath = Path.Combine(Path.GetTempPath(), "Chordzy");
        Application.version = typeof(Program).Assembly.GetName().Version!.ToString(3);
        Resources.Folder = Path.GetFullPath(Option("--resources", Path.Combine(home, "Resources")));
        var views = Path.GetFullPath(Option("--views", Path.Combine(home, "UI")));
        Directory.SetCurrentDirectory(home);

        var scene = MainScene.Load(views);
        new Player(scene, Console.In, Console.Out).Run();
        return 0;
    }
}
