using UnityEngine;

namespace Lib.Utils
{
    /// <summary>Sizes and places rect transforms in the units of their parent.</summary>
    public static class RectTransforms
    {
        public static void SetRectSize(this RectTransform rt, Vector2 size) => rt.sizeDelta = size;

        /// <summary>Places the lower left corner of the rect at the position: the pivot becomes that corner.</summary>
        public static void PositionLowerLeft(this RectTransform rt, Vector3 pos)
        {
            rt.pivot = Vector2.zero;
            rt.localPosition = pos;
        }
    }
}
