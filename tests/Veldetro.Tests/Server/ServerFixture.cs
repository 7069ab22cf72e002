using System;
using System.IO;
using System.Threading.Tasks;
using IZ.Server;
using Veldetro.Server;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>The server as its program starts it (settings file, seeds), on a free port, over a copy of its data folder.</summary>
public class ServerFixture : IAsyncLifetime
{
    public static string Root { get; } = FindRoot();

    public ZApiHost Host { get; private set; }

    public async Task InitializeAsync()
    {
        // A new temporary folder per fixture, so uploads and writes made by tests never reach the
        // repository's data folder.
        var data = Directory.CreateTempSubdirectory("server-data").FullName;
        CopyFolder(Path.Combine(Root, "server", "data"), data);
        // The program's own settings file, with only the port and the data folder overridden.
        Host = await Program.CreateHost(Path.Combine(Root, "server", "appsettings.json"), s =>
        {
            // Port 0 lets the operating system pick a free port.
            s.Port = 0;
            s.DataFolder = data;
        });
        await Host.StartAsync();
    }

    public async Task DisposeAsync() => await Host.StopAsync();

    /// <summary>Copies a folder's files into another (over the files already there).</summary>
    public static void CopyFolder(string from, string to)
    {
        Directory.CreateDirectory(to);
        // Folders are made first, so every file's target folder exists. Targets are mapped by
        // replacing the `from` prefix with `to`.
        foreach (var dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            Directory.CreateDirectory(dir.Replace(from, to));
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            File.Copy(file, file.Replace(from, to), true);
    }

    private static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        // Walks up from the test binaries until the folder holding the solution file. Throws if no
        // folder above has it.
        while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Veldetro.sln")))
            dir = dir.Parent;
        return dir?.FullName ?? throw new DirectoryNotFoundException("Veldetro.sln not found above " + AppContext.BaseDirectory);
    }
}
