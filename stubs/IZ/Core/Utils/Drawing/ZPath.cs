// Stand-in for the IZ framework's vector path: move/line/cubic/close commands, flattened to points, with its bounds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace IZ.Core.Utils.Drawing;

public class ZPath {
  /// <summary>The outlines of the path, each a list of points (curves flattened).</summary>
  public List<List<ZPoint>> Contours { get; } = new();

  public IEnumerable<List<ZPoint>> GetContours() => Contours;

  /// <summary>Whether each contour was closed.</summary>
  public List<bool> Closed { get; } = new();

  private ZPoint _current;

  public ZPath MoveTo(float x, float y) {
    Contours.Add(new List<ZPoint> { new(x, y) });
    Closed.Add(false);
    _current = new ZPoint(x, y);
    return this;
  }

  public ZPath LineTo(float x, float y) {
    if (Contours.Count == 0) return MoveTo(x, y);
    Contours[^1].Add(new ZPoint(x, y));
    _current = new ZPoint(x, y);
    return this;
  }

  /// <summary>A cubic Bezier from the current point, flattened into the given number of line segments.</summary>
  public ZPath CubicTo(float c1x, float c1y, float c2x, float c2y, float x, float y, int segments = 16) {
    if (Contours.Count == 0) MoveTo(0, 0);
    var p0 = _current;
    for (var i = 1; i <= segments; i++) {
      var t = (float)i / segments;
      var u = 1 - t;
      var px = u * u * u * p0.X + 3 * u * u * t * c1x + 3 * u * t * t * c2x + t * t * t * x;
      var py = u * u * u * p0.Y + 3 * u * u * t * c1y + 3 * u * t * t * c2y + t * t * t * y;
      Contours[^1].Add(new ZPoint(px, py));
    }
    _current = new ZPoint(x, y);
    return this;
  }

  public ZPath Close() {
    if (Closed.Count > 0) Closed[^1] = true;
    return this;
  }

  public IEnumerable<ZPoint> Points => Contours.SelectMany(c => c);

  /// <summary>The smallest rectangle holding every point (null for an empty path).</summary>
  public ZRect Bounds {
    get {
      var pts = Points.ToList();
      if (pts.Count == 0) return null;
      var minX = pts.Min(p => p.X);
      var minY = pts.Min(p => p.Y);
      return new ZRect(minX, minY, pts.Max(p => p.X) - minX, pts.Max(p => p.Y) - minY);
    }
  }
}
