// Stand-in for the IZ framework's asset providers: resources shipped with a program and assets fetched from its server.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using IZ.Core.Contexts;
using IZ.Core.Json;
using IZ.Core.Observability.Logging;
using IZ.Core.Utils;

namespace IZ.Core.Assets;

public interface IAssetProvider {
  /// <summary>The folder of (downloadable) assets on this machine.</summary>
  string AssetDirectory { get; }

  /// <summary>The folder resources are read from ("" when the host program finds them itself).</summary>
  string ResourceDirectory { get; }

  /// <summary>The bytes of a resource (a path relative to ResourceDirectory, or a full path), or null when it is missing.</summary>
  byte[] GetResourceContents(string name);

  string GetResourceText(string name);

  /// <summary>The local path of an asset, downloaded from the app's server into AssetDirectory when it is not there yet.</summary>
  ZTask<string> CacheAsset(string relativePath);

  /// <summary>A JSON resource of the app's server, deserialized.</summary>
  ZTask<T> GetResourceFromServer<T>(string relativePath);
}

public abstract class BaseAssetProvider : IAssetProvider {
  private static readonly HttpClient Http = new();

  /// <summary>The app the provider serves (its url, log).</summary>
  public IZApp App { get; set; }

  protected IZLogger Log => App?.Log ?? ZEnv.Log;

  public abstract string Name { get; }

  public virtual string AssetDirectory { get; set; } = "";

  public virtual string ResourceDirectory { get; set; } = "";

  public virtual byte[] GetResourceContents(string name) {
    var path = File.Exists(name) ? name : Path.Combine(ResourceDirectory ?? "", name);
    if (!File.Exists(path)) {
      ZContexts.Warning(Log, "[RESOURCE] missing {name}", name);
      return null;
    }
    return File.ReadAllBytes(path);
  }

  public virtual string GetResourceText(string name) {
    var bytes = GetResourceContents(name);
    return bytes == null ? null : Encoding.UTF8.GetString(bytes);
  }

  protected virtual async ZTask<byte[]> GetUrl(string url) => await Http.GetByteArrayAsync(url);

  protected virtual string GetAssetUrl(string relativePath)
    => (App?.Url ?? "").TrimEnd('/') + "/" + relativePath.Replace('\\', '/').TrimStart('/');

  public virtual async ZTask<string> CacheAsset(string relativePath) {
    var local = Path.Combine(string.IsNullOrEmpty(AssetDirectory) ? Path.GetTempPath() : AssetDirectory, relativePath);
    if (File.Exists(local)) return local;
    var url = GetAssetUrl(relativePath);
    ZContexts.Information(Log, "[ASSET] downloading {url}", url);
    var bytes = await GetUrl(url);
    Directory.CreateDirectory(Path.GetDirectoryName(local)!);
    await File.WriteAllBytesAsync(local, bytes);
    return local;
  }

  public virtual async ZTask<T> GetResourceFromServer<T>(string relativePath) {
    var bytes = await GetUrl(GetAssetUrl(relativePath));
    // the models read get the app's root context (as models read from the app's own resources do)
    return ZJson.DeserializeObject<T>((App as IProvideRootContext)?.GetRootContext(null), Encoding.UTF8.GetString(bytes));
  }
}

/// <summary>Assets and resources in folders of this machine.</summary>
public class FolderAssetProvider : BaseAssetProvider {
  public override string Name => "Folder";

  public FolderAssetProvider(string assetDirectory, string resourceDirectory) {
    AssetDirectory = assetDirectory;
    ResourceDirectory = resourceDirectory;
  }
}
