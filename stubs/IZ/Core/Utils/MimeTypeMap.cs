// Stand-in for the IZ framework's mime type lookup by file extension.
using System.Collections.Generic;
using System.IO;

namespace IZ.Core.Utils;

public static class MimeTypeMap {
  private static readonly Dictionary<string, string> Types = new() {
    [".png"] = "image/png", [".jpg"] = "image/jpeg", [".jpeg"] = "image/jpeg", [".gif"] = "image/gif",
    [".svg"] = "image/svg+xml", [".webp"] = "image/webp", [".pdf"] = "application/pdf", [".json"] = "application/json",
    [".xml"] = "application/xml", [".musicxml"] = "application/vnd.recordare.musicxml+xml",
    [".mxl"] = "application/vnd.recordare.musicxml", [".mid"] = "audio/midi", [".midi"] = "audio/midi",
    [".mp3"] = "audio/mpeg", [".wav"] = "audio/wav", [".ogg"] = "audio/ogg", [".sf2"] = "audio/x-soundfont",
    [".txt"] = "text/plain", [".md"] = "text/markdown", [".html"] = "text/html", [".css"] = "text/css",
    [".js"] = "text/javascript", [".mp4"] = "video/mp4", [".ttf"] = "font/ttf",
  };

  public static string GetMimeType(string path)
    => Types.TryGetValue(Path.GetExtension(path ?? "").ToLowerInvariant(), out var t) ? t : "application/octet-stream";
}
