/*
 * Stacks frame rectangles that share a row so that none overlap, and returns the largest vertical
 * shift it applied. Baseline rectangles are snapped to their baseline and aligned to the smallest
 * baseline. Other rectangles are swept left to right and pushed past earlier rectangles whose
 * horizontal range they still share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Utils.Drawing;

namespace Veldetro.Core.Engraving.Engravings.Outline;

/// <summary>Utility methods for header/trailer text placement and resolution and row layouts</summary>
/// <remarks>Supports sub-content</remarks>
public static class FrameRectExtensions
{
    public static float ResolveOverlaps<TF>(this List<TF> rects, float padding = 0) where TF : class, IFrameRect
    {
        // With zero or one rectangle nothing can collide, so no shift is reported.
        if (rects.Count <= 1)
            return 0;

        float minY = float.MaxValue;
        List<float> oldRects = [];
        for (int i = 0; i < rects.Count; i++)
        {
            oldRects.Add(rects[i].Rect.Y);
            if (rects[i].IsBaseline && rects[i].Rect.Y != 0)
            {
                rects[i].Rect = rects[i].Rect.WithY(rects[i].Baseline);
                minY = Math.Min(minY, rects[i].Baseline);
            }
        }

        List<int> sortedIndices = Enumerable.Range(0, rects.Count).OrderBy(i => rects[i].Rect.X).ThenBy(i => i).ToList();
        List<int> placed = [];
        float totalShiftY = 0;
        foreach (int i in sortedIndices)
        {
            float curX = rects[i].Rect.X;
            // Sorting by X means that rects ending at or before this left edge cannot overlap this
            // rect or any later one.
            placed.RemoveAll(j => rects[j].Rect.Right <= curX);

            if (rects[i].IsBaseline)
            {
                if (minY != float.MaxValue)
                    rects[i].Rect.Y = minY;
                placed.Add(i);
                continue;
            }

            bool mustShift;
            // This repeats because moving past one placed rect can create a new overlap with
            // another placed rect.
            do
            {
                mustShift = false;

                float newY = rects[i].Rect.Y;
                foreach (int j in placed)
                {
                    if (rects[i].Rect.OverlapsWith(rects[j].Rect))
                        newY = Math.Max(newY, rects[j].Rect.Top + padding);
                }

                if (newY > rects[i].Rect.Y)
                {
                    rects[i].Rect.Y = newY;
                    // The shift is measured from the Y each rect had on entry, which is kept in
                    // oldRects.
                    totalShiftY = Math.Max(totalShiftY, rects[i].Rect.Y - oldRects[i]);
                    mustShift = true;
                }
            } while (mustShift);

            placed.Add(i);
        }

        return totalShiftY;
    }
}
