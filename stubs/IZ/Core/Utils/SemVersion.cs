// Stand-in for the IZ framework's semantic version: major.minor.patch[-prerelease][+build], parsed and ordered.
using System;
using System.Text.RegularExpressions;

namespace IZ.Core.Utils;

public class SemVersion : IComparable<SemVersion> {
  private static readonly Regex Pattern = new(@"^v?(\d+)(?:\.(\d+))?(?:\.(\d+))?(?:-([0-9A-Za-z.-]+))?(?:\+([0-9A-Za-z.-]+))?$");

  public int Major { get; set; }

  public int Minor { get; set; }

  public int Patch { get; set; }

  public string Prerelease { get; set; } = "";

  public string Metadata { get; set; } = "";

  public SemVersion() { }

  public SemVersion(int major, int minor = 0, int patch = 0, string prerelease = "", string build = "") {
    Major = major;
    Minor = minor;
    Patch = patch;
    Prerelease = prerelease ?? "";
    Metadata = build ?? "";
  }

  public static SemVersion Parse(string version) {
    var m = Pattern.Match(version?.Trim() ?? "");
    if (!m.Success) throw new FormatException($"'{version}' is not a semantic version");
    return new SemVersion(int.Parse(m.Groups[1].Value),
      m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0,
      m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0,
      m.Groups[4].Value, m.Groups[5].Value);
  }

  public int CompareTo(SemVersion other) {
    if (other is null) return 1;
    var c = Major.CompareTo(other.Major);
    if (c == 0) c = Minor.CompareTo(other.Minor);
    if (c == 0) c = Patch.CompareTo(other.Patch);
    if (c != 0) return c;
    if (Prerelease == other.Prerelease) return 0;
    if (Prerelease.Length == 0) return 1;
    if (other.Prerelease.Length == 0) return -1;
    return string.CompareOrdinal(Prerelease, other.Prerelease);
  }

  public override string ToString()
    => $"{Major}.{Minor}.{Patch}" + (Prerelease.Length > 0 ? "-" + Prerelease : "") + (Metadata.Length > 0 ? "+" + Metadata : "");
}
