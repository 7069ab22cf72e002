/*
 * Converts the framework's color to a Unity color, component by component.
 */
using IZ.Core.Utils.Drawing;
using UnityEngine;

namespace Lib.Utils
{
    public static class Colors
    {
        public static Color ToUnityColor(this ZColor color) => new(color.R, color.G, color.B, color.A);
    }
}
