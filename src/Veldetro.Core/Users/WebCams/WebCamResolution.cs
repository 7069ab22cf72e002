/*
 * A webcam frame size plus a refresh rate given as a fraction, written and read as "WxH@N/D" text.
 */
using System;
using System.Globalization;
using IZ.Core.Data;

namespace Veldetro.Core.Users.WebCams;

public class WebCamResolution : TransientObject
{
    public int Width { get; set; }

    public int Height { get; set; }

    public uint RefreshNumerator { get; set; }

    public uint RefreshDenominator { get; set; }

    /// <summary>
    /// Packed as "WxH@N/D" (e.g. 1280x720@30/1).
    /// </summary>
    public override string ToString() => $"{Width}x{Height}@{RefreshNumerator}/{RefreshDenominator}";

    /// <summary>
    /// Blank text gives null. A missing "@" part gives refresh 0/1, and a missing "/D" gives
    /// denominator 1: "640x480" becomes 640, 480, 0, 1, and "1280x720@30" becomes 1280, 720, 30, 1.
    /// Numbers are read with the invariant culture.
    /// </summary>
    public static WebCamResolution Parse(string packed)
    {
        if (string.IsNullOrWhiteSpace(packed))
            return null;
        var parts = packed.Split('@');
        var size = parts[0].Split('x');
        var refresh = parts.Length > 1 ? parts[1].Split('/') : new[] { "0", "1" };
        return new WebCamResolution
        {
            Width = int.Parse(size[0], CultureInfo.InvariantCulture),
            Height = int.Parse(size[1], CultureInfo.InvariantCulture),
            RefreshNumerator = uint.Parse(refresh[0], CultureInfo.InvariantCulture),
            RefreshDenominator = refresh.Length > 1 ? uint.Parse(refresh[1], CultureInfo.InvariantCulture) : 1
        };
    }
}
