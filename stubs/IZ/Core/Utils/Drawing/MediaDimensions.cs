// Stand-in for the IZ framework's media size reader: the pixel size of a PNG, JPEG or GIF file from its header.
using System.IO;

namespace IZ.Core.Utils.Drawing;

public static class MediaDimensions {
  /// <summary>The width and height of the image, or null when the file is not an image it can read.</summary>
  public static ZSize GetDimensions(string path) {
    if (!File.Exists(path)) return null;
    var b = File.ReadAllBytes(path);
    if (b.Length > 24 && b[0] == 0x89 && b[1] == (byte)'P' && b[2] == (byte)'N' && b[3] == (byte)'G')
      return new ZSize(BigEndian(b, 16), BigEndian(b, 20));
    if (b.Length > 10 && b[0] == (byte)'G' && b[1] == (byte)'I' && b[2] == (byte)'F')
      return new ZSize(b[6] | b[7] << 8, b[8] | b[9] << 8);
    if (b.Length > 4 && b[0] == 0xFF && b[1] == 0xD8) {
      var i = 2;
      while (i + 9 < b.Length) {
        if (b[i] != 0xFF) {
          i++;
          continue;
        }
        var marker = b[i + 1];
        var len = b[i + 2] << 8 | b[i + 3];
        if (marker is >= 0xC0 and <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
          return new ZSize(b[i + 7] << 8 | b[i + 8], b[i + 5] << 8 | b[i + 6]);
        i += 2 + len;
      }
    }
    return null;
  }

  private static long BigEndian(byte[] b, int at) => (long)b[at] << 24 | (long)b[at + 1] << 16 | (long)b[at + 2] << 8 | b[at + 3];
}
