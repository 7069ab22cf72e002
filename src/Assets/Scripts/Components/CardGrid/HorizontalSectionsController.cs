/*
 * Lays out items in horizontal, scrollable rows called sections, each keyed by a string name. A
 * section is created on first use, added to the view in that order and reused for later calls with
 * the same name. Each section is a ScrollableSectionController, so the shared SectionController
 * row styling and per-item classes apply to every section.
 */
using System.Collections.Generic;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine.UIElements;

namespace Components.CardGrid
{
    internal class ScrollableSectionController<T, TC> : SectionController<T, TC, ScrollView> where T : IItemizable where TC : TuneUiItemController<T>
    {
        /// <summary>
        /// Measures the visible viewport, not the full scroll content, so overflow checks compare
        /// against what fits on screen.
        /// </summary>
        protected override float AvailableWidth => Root.contentViewport.resolvedStyle.width;

        public ScrollableSectionController(IDataControllerFactory<T, TC> sections, ScrollView root) : base(sections, root)
        {
            Root.horizontalScrollerVisibility = ScrollerVisibility.Auto;
            Root.verticalScrollerVisibility = ScrollerVisibility.Hidden;
            Root.contentViewport.style.alignItems = Align.Stretch;
        }
    }

    /// <summary>
    /// One section is created for each string key selected.
    /// </summary>
    public abstract class HorizontalSectionsController<T, TC> : TuneUiItemsController<T, ScrollView>
        where T : IItemizable where TC : TuneUiItemController<T>
    {

        private readonly IDataControllerFactory<T, TC> _createController;
        private readonly Dictionary<string, ScrollableSectionController<T, TC>> _sections = new();

        protected HorizontalSectionsController(IDataControllerFactory<T, TC> createController, ScrollView root) : base(createController.Context, root)
        {
            _createController = createController;
        }

        /// <summary>
        /// Appends the items to the named section and keeps those already there.
        /// </summary>
        public void AddToSection(string sectionName, params T[] data) => EnsureSection(sectionName).AddItems(data);
        /// <summary>
        /// Replaces the named section's items.
        /// </summary>
        public void SetSection(string sectionName, params T[] data) => EnsureSection(sectionName).SetItems(data);

        ScrollableSectionController<T, TC> EnsureSection(string sectionName)
        {
            // The first call for a name creates the section and adds it to the view, so sections
            // appear in the order their names were first used.
            if (!_sections.ContainsKey(sectionName))
            {
                var section = new ScrollableSectionController<T, TC>(_createController, new ScrollView());
                AddControllerToView(section);
                _sections.Add(sectionName, section);
            }

            return _sections[sectionName];
        }
    }
}
