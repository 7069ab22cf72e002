// Stand-in for the IZ framework's application storage: the user's folder, a temporary folder and the asset provider.
using System.IO;
using IZ.Core.Assets;

namespace IZ.Core.Storage;

public class ApplicationStorage {
  public string AppName { get; }

  /// <summary>Folder for the user's own files (kept between runs).</summary>
  public string UserDir { get; }

  /// <summary>Folder for temporary files.</summary>
  public string TmpDir { get; }

  public IAssetProvider Assets { get; }

  public ApplicationStorage(string appName, string userDir, IAssetProvider assets, string tmpDir = null) {
    AppName = appName;
    UserDir = userDir;
    Assets = assets;
    TmpDir = tmpDir ?? Path.Combine(Path.GetTempPath(), appName);
    Directory.CreateDirectory(UserDir);
    Directory.CreateDirectory(TmpDir);
  }
}
