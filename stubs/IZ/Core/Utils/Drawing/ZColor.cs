// Stand-in for the IZ framework's drawing types: a colour as red, green, blue and alpha from 0 to 1.
namespace IZ.Core.Utils.Drawing;

public class ZColor {
  public float R { get; }

  public float G { get; }

  public float B { get; }

  public float A { get; }

  public ZColor(float r, float g, float b, float a = 1f) {
    R = r;
    G = g;
    B = b;
    A = a;
  }

  public override string ToString() => $"rgba({R}, {G}, {B}, {A})";
}
