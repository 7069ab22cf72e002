// Stand-in for the IZ framework's math helpers.
using System.Linq;

namespace IZ.Core.Utils;

public static class MathUtils {
  public static long Gcd(long a, long b) {
    a = System.Math.Abs(a);
    b = System.Math.Abs(b);
    while (b != 0) (a, b) = (b, a % b);
    return a;
  }

  /// <summary>The least common multiple of the numbers (1 for none; zeros are skipped).</summary>
  public static long Lcm(params long[] values)
    => values.Where(v => v != 0).Aggregate(1L, (acc, v) => acc / Gcd(acc, v) * System.Math.Abs(v));
}
