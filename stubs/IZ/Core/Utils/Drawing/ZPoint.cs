// Stand-in for the IZ framework's drawing types: points, sizes, rectangles and paths as mutable classes (the engraver writes through them).
using System;

namespace IZ.Core.Utils.Drawing;

public class ZPoint {
  public float X { get; set; }

  public float Y { get; set; }

  public ZPoint() { }

  public ZPoint(float x, float y) {
    X = x;
    Y = y;
  }

  public override string ToString() => $"({X}, {Y})";
}

public class ZSize {
  public float Width { get; set; }

  public float Height { get; set; }

  public ZSize() { }

  public ZSize(float width, float height) {
    Width = width;
    Height = height;
  }

  public ZSize WithScale(float scale) => new(Width * scale, Height * scale);

  public ZSize Rounded() => new(MathF.Round(Width), MathF.Round(Height));

  public override string ToString() => $"{Width}x{Height}";
}

public class ZRect {
  public ZPoint Position { get; set; }

  public ZSize Size { get; set; }

  public ZRect() : this(0, 0, 0, 0) { }

  public ZRect(float x, float y, float width, float height) {
    Position = new ZPoint(x, y);
    Size = new ZSize(width, height);
  }

  public float X {
    get => Position.X;
    set => Position.X = value;
  }

  public float Y {
    get => Position.Y;
    set => Position.Y = value;
  }

  public float Width {
    get => Size.Width;
    set => Size.Width = value;
  }

  public float Height {
    get => Size.Height;
    set => Size.Height = value;
  }

  public float Left => X;

  public float Top => Y;

  public float Right => X + Width;

  public float Bottom => Y + Height;

  public ZRect WithY(float y) => new(X, y, Width, Height);

  public bool OverlapsWith(ZRect other)
    => other != null && Left < other.Right && other.Left < Right && Top < other.Bottom && other.Top < Bottom;

  public override string ToString() => $"[{X}, {Y} {Width}x{Height}]";
}
