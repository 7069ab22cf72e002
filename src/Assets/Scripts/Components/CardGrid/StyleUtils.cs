/*
 * Computes card grid sizes from the global style values, so row layout, fixed row height and
 * overflow checks all use the same sizes.
 */
using System;
using Lib.UI;

namespace Components.CardGrid
{
    public static class CardSection
    {
        public static int ItemWidth => GlobalStyles.CardSizeBordered;
        public static int ItemHeight => GlobalStyles.CardHeightButton;
        public static int ItemPadding => GlobalStyles.GapMd;
        public static int ContentPadding => GlobalStyles.GapMd;
        public static int TotalHeight => ItemHeight + ContentPadding * 2;

        /// <summary>
        /// Adds gaps only between cards. A count of 0 gives 0, and a count of 1 gives just
        /// ItemWidth.
        /// </summary>
        public static int GetInnerWidthForItemCount(int cnt) => cnt * ItemWidth + (cnt > 1 ? (cnt - 1) * ItemPadding : 0);

        /// <summary>
        /// Counts a gap after each card, which is stricter than GetInnerWidthForItemCount. A width
        /// too small even for the padding still yields 1.
        /// </summary>
        public static int GetMaxItemsForWidth(float width) =>
            Math.Max(1, (int)Math.Floor((width - ContentPadding * 2) / (ItemWidth + ItemPadding)));
    }
}
