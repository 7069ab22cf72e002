// Stand-in for the IZ framework's string helpers: slugs, titles, checksums and hashes.
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace IZ.Core.Utils;

public static class StringUtils {
  public static bool IsNumeric(string s) => !string.IsNullOrWhiteSpace(s) && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out _);

  /// <summary>Lower-case words joined by '-' (accents dropped, other characters removed).</summary>
  public static string Slugify(this string s) {
    if (s == null) return null;
    var plain = new string(s.Normalize(NormalizationForm.FormD)
      .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray());
    plain = Regex.Replace(plain.ToLowerInvariant(), @"[^a-z0-9]+", "-");
    return plain.Trim('-');
  }

  /// <summary>Each word capitalized, the rest lower-case ("hello WORLD" -> "Hello World").</summary>
  public static string ToTitleCase(string s)
    => s == null ? null : CultureInfo.InvariantCulture.TextInfo.ToTitleCase(s.ToLowerInvariant());

  /// <summary>A readable title from an identifier: "PascalCase", "snake_case" or "kebab-case" -> "Pascal Case".</summary>
  public static string ToProperTitle(this string s) {
    if (string.IsNullOrEmpty(s)) return s;
    var spaced = Regex.Replace(s.Replace('_', ' ').Replace('-', ' '), @"(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
    var words = spaced.Split(' ', StringSplitOptions.RemoveEmptyEntries)
      .Select(w => char.ToUpperInvariant(w[0]) + w.Substring(1));
    return string.Join(" ", words);
  }

  /// <summary>A readable title of an enum value's name (MusicGenre.HipHop -> "Hip Hop").</summary>
  public static string ToProperTitle(this Enum e) => e?.ToString().ToProperTitle();

  /// <summary>Title words from a slug or path part ("my-first-song" -> "My First Song").</summary>
  public static string ToTitleWords(this string s) {
    if (string.IsNullOrEmpty(s)) return s;
    var last = s.TrimEnd('/').Split('/', '\\').Last();
    return string.Join(" ", last.Split(new[] { '-', '_', ' ' }, StringSplitOptions.RemoveEmptyEntries)
      .Select(w => char.ToUpperInvariant(w[0]) + w.Substring(1)));
  }

  /// <summary>The SHA-256 of the bytes, as lower-case hex.</summary>
  public static string ToChecksum(this byte[] bytes) => Convert.ToHexString(SHA256.HashData(bytes ?? Array.Empty<byte>())).ToLowerInvariant();

  /// <summary>The MD5 of the string's UTF-8 bytes, as lower-case hex.</summary>
  public static string ToMd5Hash(this string s) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s ?? ""))).ToLowerInvariant();
}
