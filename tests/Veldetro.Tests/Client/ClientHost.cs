using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Text;
using IZ.Server;
using Veldetro.Tests.Server;

namespace Veldetro.Tests.Client;

/// <summary>The client host (built next to the tests) as a person or script uses it: a child process fed typed commands,
/// its settings pointing at the server; its lines are read as they come.</summary>
internal sealed class ClientHost : IDisposable
{
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
    private readonly Process _process;
    private readonly BlockingCollection<string> _output = new();
    private int _dumps;

    public ClientHost(ServerFixture server, string dir = null)
    {
        Dir = dir ?? Directory.CreateTempSubdirectory("client").FullName;
        // Falls back to the dotnet found on PATH when DOTNET_HOST_PATH is not set.
        var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
        };
        // The data folder lies inside Dir, so a host started again on the same Dir finds the
        // stored session.
        foreach (var arg in new[] { Path.Combine(AppContext.BaseDirectory, "Veldetro.Host.dll"), "--data", Path.Combine(Dir, "data"), "--resources", CopyResources(Dir, server.Host) })
            start.ArgumentList.Add(arg);
        _process = Process.Start(start)!;
        // A null line marks the end of the stream; "(exit)" makes that visible in the log Until
        // prints when it fails.
        _process.OutputDataReceived += (_, e) => _output.Add(e.Data ?? "(exit)");
        // Standard error is read and dropped so a full pipe never blocks the child.
        _process.ErrorDataReceived += (_, _) => { };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();
        // Until("") returns the next line, whatever it holds. Lines up to "ready" are used up
        // here, so later waits start after it; the last "page: " line seen becomes StartPage.
        for (var line = Until(""); !line.Contains("ready"); line = Until(""))
            if (line.StartsWith("page: "))
                StartPage = line;
    }

    /// <summary>The folder of the host's data (a host started on it again resumes the stored session).</summary>
    public string Dir { get; }

    /// <summary>The page the app opened on before it was ready for commands.</summary>
    public string StartPage { get; }

    /// <summary>A copy of the player's resources in the folder, its settings naming the server.</summary>
    public static string CopyResources(string dir, ZApiHost server)
    {
        var resources = Path.Combine(dir, "Resources");
        ServerFixture.CopyFolder(Path.Combine(ServerFixture.Root, "src", "Assets", "Resources"), resources);
        // The client's settings point at the test server on the loopback address and its port.
        File.WriteAllText(Path.Combine(resources, "appsettings.game.json"), $"{{ \"Url\": \"http://127.0.0.1:{server.Port}\" }}");
        return resources;
    }

    public void Send(params string[] commands)
    {
        foreach (var command in commands)
            _process.StandardInput.WriteLine(command);
    }

    /// <summary>The first line from now on that holds the text.</summary>
    public string Until(string text)
    {
        var log = new StringBuilder();
        // The 60 s timeout restarts with every line, so a host that keeps printing keeps this loop
        // going.
        while (_output.TryTake(out var line, Timeout))
        {
            log.AppendLine(line);
            if (line.Contains(text))
                return line;
        }

        // Lines read while searching are gone for later calls; the message lists them.
        throw new Xunit.Sdk.XunitException($"no line with '{text}' in:\n{log}");
    }

    /// <summary>The visible UI tree, as the dump command prints it.</summary>
    public string Dump()
    {
        // Each dump gets its own marker, sent as a command after "dump"; the first line holding it
        // ends this dump, so an earlier dump's marker cannot end it early.
        var end = "end-of-dump-" + ++_dumps;
        Send("dump", end);
        var dump = new StringBuilder();
        for (var line = Until(""); !line.Contains(end); line = Until(""))
            dump.AppendLine(line);
        return dump.ToString();
    }

    public void Dispose()
    {
        if (!_process.HasExited)
        {
            Send("quit");
            // The host is asked to quit first and is killed only after 30 s.
            if (!_process.WaitForExit(TimeSpan.FromSeconds(30)))
                _process.Kill();
        }
        _process.Dispose();
    }
}
