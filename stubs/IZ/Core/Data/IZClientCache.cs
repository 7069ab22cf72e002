// Stand-in for the IZ framework's client cache: where a client keeps api results it asked to cache (IZResult.Cache).
namespace IZ.Core.Data;

public interface IZClientCache {
  /// <summary>The folder the cached results are written to.</summary>
  string DiskPath { get; }
}
