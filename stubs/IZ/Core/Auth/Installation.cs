// Stand-in for the IZ framework's installation: the client device/app instance that talks to the api.
using IZ.Core.Data;
using IZ.Core.Utils;

namespace IZ.Core.Auth;

/// <summary>
/// Client device details; Version gives SemVer as text, parsing it on set, where null clears it.
/// </summary>
public class Installation : TransientObject {
  public string ClientId { get; set; }

  public uint LaunchNumber { get; set; }

  public DeviceType DeviceType { get; set; }

  public string TimeZone { get; set; }

  public string Language { get; set; }

  public string Name { get; set; }

  public string Os { get; set; }

  public string OsFamily { get; set; }

  public string Model { get; set; }

  public string Processor { get; set; }

  public int ProcessorCount { get; set; }

  public int Memory { get; set; }

  public string GraphicsName { get; set; }

  public string GraphicsType { get; set; }

  public int GraphicsMemory { get; set; }

  public int ScreenWidth { get; set; }

  public int ScreenHeight { get; set; }

  public short ScreenDpi { get; set; }

  public SemVersion SemVer { get; set; }

  public string Version {
    get => SemVer?.ToString();
    set => SemVer = value == null ? null : SemVersion.Parse(value);
  }
}
