using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Veldetro.Tests.Server;
using Xunit;

namespace Veldetro.Tests.Client;

/// <summary>The client host as a person or script uses it: a child process fed typed commands, against the server.</summary>
public class HostTests : IClassFixture<ServerFixture>
{
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
    private readonly ServerFixture _server;

    public HostTests(ServerFixture server)
    {
        _server = server;
    }

    /// <summary>The host (built next to the tests) on a copy of the Resources whose settings point at the server.</summary>
    private Process StartHost(BlockingCollection<string> output)
    {
        var dir = Directory.CreateTempSubdirectory("host").FullName;
        var resources = Path.Combine(dir, "Resources");
        var from = Path.Combine(ServerFixture.Root, "src", "Assets", "Resources");
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            var to = Path.Combine(resources, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(to)!);
            File.Copy(file, to);
        }
        File.WriteAllText(Path.Combine(resources, "appsettings.game.json"), $"{{ \"Url\": \"http://127.0.0.1:{_server.Host.Port}\" }}");

        var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
        };
        foreach (var arg in new[]
                 {
                     Path.Combine(AppContext.BaseDirectory, "Veldetro.Host.dll"), "--data", Path.Combine(dir, "data"),
                     "--resources", resources,
                 })
            start.ArgumentList.Add(arg);
        var host = Process.Start(start)!;
        host.OutputDataReceived += (_, e) => output.Add(e.Data ?? "(exit)");
        host.ErrorDataReceived += (_, _) => { };
        host.BeginOutputReadLine();
        host.BeginErrorReadLine();
        return host;
    }

    private static string Until(BlockingCollection<string> output, string text)
    {
        var log = new StringBuilder();
        while (output.TryTake(out var line, Timeout))
        {
            log.AppendLine(line);
            if (line.Contains(text))
                return line;
        }

        throw new Xunit.Sdk.XunitException($"no line with '{text}' in:\n{log}");
    }

    /// <summary>Signs up on the server as the app's sign-up page does (the signUp mutation).</summary>
    private async Task SignUp(string username, string password)
    {
        var query = $"mutation {{ signUp(args: {{ username: \"{username}\", email: \"{username}@mail.example\", password: \"{password}\" }}) {{ token }} }}";
        var form = new MultipartFormDataContent
        {
            { new StringContent("{ \"query\": " + System.Text.Json.JsonSerializer.Serialize(query) + " }", Encoding.UTF8), "operations" },
            { new StringContent("{ }"), "map" },
        };
        using var http = new HttpClient();
        var response = await (await http.PostAsync(_server.Host.Url, form)).Content.ReadAsStringAsync();
        Assert.Contains("\"token\":\"", response);
    }

    [Fact]
    public async Task TheAppOpensItsStartPageAndALoggedInUserSeesTheirAccount()
    {
        await SignUp("dee_plays", "four strings");
        var output = new BlockingCollection<string>();
        using var host = StartHost(output);
        try
        {
            Assert.Equal("page: / (HomeScreen)", Until(output, "page: "));
            Until(output, "ready");

            host.StandardInput.WriteLine("open auth/login");
            Assert.Equal("page: /auth/login (AuthScreen)", Until(output, "page: "));
            host.StandardInput.WriteLine("type username dee_plays");
            host.StandardInput.WriteLine("type password four strings");
            host.StandardInput.WriteLine("click submit");
            Assert.Equal("page: /account/me (AccountScreen)", Until(output, "page: "));
            host.StandardInput.WriteLine("dump");
            Assert.Contains("\"Welcome, dee_plays\"", Until(output, "Label#welcomeLbl"));
            host.StandardInput.WriteLine("quit");
            Assert.True(host.WaitForExit(Timeout));
        }
        finally
        {
            if (!host.HasExited)
                host.Kill();
        }
    }
}
