using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Assets;
using IZ.Core.Auth;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using IZ.Core.Data.Seeds;
using IZ.Core.Json;
using IZ.Core.Storage;
using IZ.Server;
using Microsoft.Extensions.DependencyInjection;
using Veldetro.Core;
using Veldetro.Core.Auth;
using Veldetro.Core.Synths;
using Veldetro.Core.Types;

namespace Veldetro.Server;

/// <summary>The settings file: where the API listens, and the folders the seeds read (relative to the file).</summary>
public class ServerSettings : ZApiHostSettings
{
    /// <summary>The asset directory: the seeds' data (web pages, lessons, scores, exercises, coin products).</summary>
    public string DataFolder { get; set; } = "data";

    /// <summary>The resource directory, shared with the client: synths/files.json, music themes (fonts).</summary>
    public string ResourceFolder { get; set; } = "../src/Assets/Resources";

    /// <summary>The admin account the server makes at start (as sign-up makes a user), if any.</summary>
    public SignUpArgs Admin { get; set; }
}

/// <summary>
/// The API server: reads its settings, builds the type map, seeds the in-memory data and serves the API until stopped.
/// </summary>
public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        await using var host = await CreateHost(args.Length > 0 ? args[0] : "appsettings.json");
        using var stop = new CancellationTokenSource();
        void Stop(PosixSignalContext signal)
        {
            signal.Cancel = true;
            stop.Cancel();
        }
        using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
        using var terminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
        await host.RunAsync(stop.Token);
        return 0;
    }

    /// <summary>The host of the settings file's API, its data seeded and its admin account made (not started yet).</summary>
    public static async Task<ZApiHost> CreateHost(string settingsPath, Action<ServerSettings> change = null)
    {
        var dir = Path.GetDirectoryName(Path.GetFullPath(settingsPath));
        var settings = ZJson.DeserializeObject<ServerSettings>(null, await File.ReadAllTextAsync(settingsPath));
        change?.Invoke(settings);
        var assets = new FolderAssetProvider(Path.GetFullPath(Path.Combine(dir, settings.DataFolder)),
            Path.GetFullPath(Path.Combine(dir, settings.ResourceFolder)));
        var app = new ZApp(TuneEnv.ProductName, settings.Host, ZEnvironment.Production, target: ZTarget.Server)
        {
            Url = $"http://{settings.Host}:{settings.Port}",
            Storage = new ApplicationStorage(TuneEnv.ProductName, Path.Combine(Path.GetTempPath(), TuneEnv.ProductName, "users"), assets),
        };
        var services = new ServiceCollection().AddSingleton<IDefineSynths>(TuneLib.SynthSeed).BuildServiceProvider();
        var root = new ZRootContext(app, services);
        ZContexts.Information(root.Log, "[SERVER] seeding from {data}", assets.AssetDirectory);
        await DataSeed.RunAll(root, TuneLib.DataSeeds);
        if (settings.Admin != null)
        {
            var request = root.CreateRequestContext(new ZIdentity());
            var session = await new AuthMutation(request).SignUp(settings.Admin, null).Execute();
            (await session.GetUser()).Role = ZUserRole.Admin;
            await request.Data.SaveAsync();
            ZContexts.Information(root.Log, "[SERVER] admin account {username}", settings.Admin.Username);
        }
        return new ZApiHost(root, new TuneTypeMap(), settings);
    }
}
