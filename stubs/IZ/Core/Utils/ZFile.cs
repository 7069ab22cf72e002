// Stand-in for the IZ framework's file helpers: reads and writes that create the folders they need.
using System.IO;
using System.Threading.Tasks;

namespace IZ.Core.Utils;

public static class ZFile {
  public static Task<string> ReadAllTextAsync(string path) => File.ReadAllTextAsync(path);

  public static async Task WriteAllTextAsync(string path, string contents) {
    var dir = Path.GetDirectoryName(path);
    if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
    await File.WriteAllTextAsync(path, contents);
  }
}
