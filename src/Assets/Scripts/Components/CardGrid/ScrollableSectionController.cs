/*
 * Base for a single row of item cards. It is a pooled item controller whose content container lays
 * cards out in one non-wrapping row, aligned to the bottom and centered. Each card controller
 * comes from the supplied factory and gets the row's margin and border classes. Subclasses say how
 * much width is available, which WillNextItemOverflow compares to the width the row would need
 * with one more card.
 */
using System.Collections.Generic;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib.Behaviours;
using UnityEngine.UIElements;

namespace Components.CardGrid
{
    internal abstract class SectionController<T, TC, TV> : TuneUiItemPoolController<T, TC, TV> where T: IItemizable where TC : TuneUiItemController<T> where TV: VisualElement
    {
        private readonly IDataControllerFactory<T, TC> _sections;

        protected abstract float AvailableWidth { get; }
        
        /// <summary>
        /// Checks whether one more card would still fit. For example, with 2 cards, an ItemWidth of
        /// 100, an ItemPadding of 10 and a ContentPadding of 10, it needs 3×100 + 2×10 + 2×10 =
        /// 340, so any width below 340 overflows.
        /// </summary>
        public bool WillNextItemOverflow => AvailableWidth < CardSection.GetInnerWidthForItemCount(Items.Count + 1) + CardSection.ContentPadding * 2;

        List<string> ItemClasses = new List<string> { "marginRightMd", "borderedCard" };

        public SectionController(IDataControllerFactory<T, TC> sections, TV root) : base(sections.Context, root)
        {
            _sections = sections;
            Root.AddToClassList("paddingBottomMd");
            Root.contentContainer.style.flexDirection = FlexDirection.Row;
            Root.contentContainer.style.flexWrap = Wrap.NoWrap;
            Root.contentContainer.style.alignItems = Align.FlexEnd;
            Root.contentContainer.style.justifyContent = Justify.Center;
            // Stops the row from shrinking to fit its parent, so cards keep their size and the row
            // overflows instead.
            Root.contentContainer.style.flexShrink = 0f;
        }

        /// <summary>
        /// Runs once for each new controller, so each card gets the spacing and border classes when
        /// it is created.
        /// </summary>
        protected override TC CreateControllerForItem(T item)
        {
            var controller = _sections.CreateController(item);
            foreach (var cl in ItemClasses)
            {
                controller.Root.AddToClassList(cl);
            }
            return controller;
        }
    }
}
