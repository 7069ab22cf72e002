// Stand-in for the IZ framework's basis points: hundredths of a percent (10000 = 100%).
using System.Globalization;

namespace IZ.Core.Data;

public static class Bips {
  public const int Whole = 10000;

  /// <summary>The percent the basis points make, with the given number of decimals ("87.5").</summary>
  public static string BipPct(this long bips, int decimals) => (bips / 100m).ToString("F" + decimals, CultureInfo.InvariantCulture);

  public static string BipPct(this short bips, int decimals) => BipPct((long)bips, decimals);

  /// <summary>The fraction the basis points make (10000 = 1).</summary>
  public static double ToFraction(this short bips) => bips / (double)Whole;

  public static short FromPercent(int percent) => (short)(percent * 100);
}
