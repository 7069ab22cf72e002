// Stand-in for the IZ framework's api host: an ASP.NET Core server on 127.0.0.1 taking GraphQL POSTs (multipart with files, or JSON) and GETs of asset files.
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using IZ.Client;
using IZ.Core.Api;
using IZ.Core.Contexts;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Logging;

namespace IZ.Server;

public class ZApiHostSettings : IZAppSettings {
  /// <summary>The address the host listens on.</summary>
  public string Host { get; set; } = "127.0.0.1";

  /// <summary>The port (0: any free port, see ZApiHost.Port once started).</summary>
  public int Port { get; set; }

  /// <summary>The path the GraphQL endpoint answers on (App.Gql of the clients).</summary>
  public string Path { get; set; } = "/graphql";
}

public class ZApiHost : IAsyncDisposable {
  private readonly IZRootContext _root;
  private readonly ZApiHostSettings _settings;
  private readonly ZApiExecutor _executor;
  private WebApplication _app;

  public ZApiHost(IZRootContext root, IZTypeMap typeMap, ZApiHostSettings settings) {
    _root = root;
    _settings = settings ?? new ZApiHostSettings();
    _executor = new ZApiExecutor(root, typeMap);
  }

  /// <summary>The root context the host serves (its data).</summary>
  public IZRootContext Root => _root;

  /// <summary>The port the host listens on (once started).</summary>
  public int Port { get; private set; }

  /// <summary>The GraphQL endpoint's url (once started).</summary>
  public string Url => $"http://{_settings.Host}:{Port}{_settings.Path}";

  public async Task StartAsync(CancellationToken cancel = default) {
    var builder = WebApplication.CreateSlimBuilder();
    builder.Logging.ClearProviders();
    builder.WebHost.UseUrls($"http://{_settings.Host}:{_settings.Port}");
    _app = builder.Build();
    // GETs of the asset folder's files (e.g. synths/GeneralUserGS.sf2, that clients fetch through CacheAsset), then of the
    // resource folder's (synths/public-catalog.json, that clients fetch through GetResourceFromServer): no listing, no path above them
    foreach (var folder in new[] { _root.App?.Storage?.Assets?.AssetDirectory, _root.App?.Storage?.Assets?.ResourceDirectory }) {
      if (!Directory.Exists(folder)) continue;
      _app.UseStaticFiles(new StaticFileOptions {
        FileProvider = new PhysicalFileProvider(Path.GetFullPath(folder)),
        ServeUnknownFileTypes = true,
        DefaultContentType = "application/octet-stream",
      });
    }
    _app.MapPost(_settings.Path, Handle);
    await _app.StartAsync(cancel);
    Port = new Uri(_app.Urls.First()).Port;
    ZContexts.Information(_root.Log, "[API] listening on {url}", Url);
  }

  public async Task StopAsync() {
    if (_app == null) return;
    await _app.StopAsync();
    await _app.DisposeAsync();
    _app = null;
  }

  /// <summary>Serves until cancelled.</summary>
  public async Task RunAsync(CancellationToken cancel) {
    await StartAsync(cancel);
    try {
      await Task.Delay(Timeout.Infinite, cancel);
    } catch (OperationCanceledException) { }
    await StopAsync();
  }

  public ValueTask DisposeAsync() => new(StopAsync());

  private async Task Handle(HttpContext http) {
    ZApiRequest request;
    if (http.Request.HasFormContentType) {
      var form = await http.Request.ReadFormAsync();
      request = ZApiRequest.FromPayload(form["operations"]);
      var map = JsonNode.Parse(string.IsNullOrWhiteSpace(form["map"]) ? "{}" : form["map"].ToString()) as JsonObject ?? new JsonObject();
      foreach (var (key, paths) in map) {
        var file = form.Files.GetFile(key);
        if (file == null) continue;
        using var ms = new MemoryStream();
        await file.CopyToAsync(ms);
        request.MapFile(key, new FileUploadArg(file.FileName, ms.ToArray(), file.ContentType),
          (paths as JsonArray ?? new JsonArray()).Select(p => p?.ToString()));
      }
    } else {
      using var body = new StreamReader(http.Request.Body);
      request = ZApiRequest.FromPayload(await body.ReadToEndAsync());
    }
    var auth = http.Request.Headers[ZQueries.SessionHeader].ToString();
    request.SessionToken = auth.StartsWith("Bearer ") ? auth["Bearer ".Length..] : null;
    request.ClientId = http.Request.Headers[ZQueries.ClientIdHeader].ToString();
    var response = await _executor.ExecuteAsync(request);
    http.Response.ContentType = "application/json";
    await http.Response.Body.WriteAsync(response);
  }
}
