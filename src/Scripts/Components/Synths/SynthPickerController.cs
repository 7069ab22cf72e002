/*
 * Two linked dropdowns pick a synthesizer: one for the instrument category, and one for the synth
 * item id within that category. The category list is fixed at construction to those with at least
 * one public synthesizer. RenderData reloads the item choices for the current category.
 * SetCurrentSynth sets both dropdowns without firing change events. A category the user picks
 * instead sets a new item value, whose callback raises OnSynthChanged.
 */
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core;
using Veldetro.Core.Songs;
using Veldetro.Core.Synths;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Components.Synths
{
    public class SynthPickerController : TuneUiController
    {
        public readonly UnityEvent<InstrumentSynthesizer> OnSynthChanged = new UnityEvent<InstrumentSynthesizer>();

        private readonly DropdownField _instrumentCategoryDropdown;
        private readonly DropdownField _synthItemIdDropdown;

        private InstrumentCategory _category;
        private List<InstrumentSynthesizer> _synthsInCategory = new List<InstrumentSynthesizer>();
        private List<InstrumentCategory> _categories;

        public SynthPickerController(
            IZContext context,
            VisualElement root)
            : base(context, root)
        {
            _instrumentCategoryDropdown = this.Q<DropdownField>("instrumentCategory");
            _synthItemIdDropdown = this.Q<DropdownField>("synthItemId");

            // Sorting keeps _categories in the same order as the dropdown choices built from it
            // next, because the category callback maps the selected index back into this list.
            _categories = InstrumentCategories.All
                .Where(c => Tune.Me.SynthDefCache.PublicSynthesizers.Any(s => s.InstrumentCategory == c))
                .ToList();
            _categories.Sort();

            _instrumentCategoryDropdown.choices = _categories.Select(c => c.ToString().ToProperTitle()).ToList();

            // ReSharper disable once Unity.InefficientPropertyAccess
            _instrumentCategoryDropdown.RegisterValueChangedCallback(OnInstrumentCategoryChanged);

            // ReSharper disable once Unity.InefficientPropertyAccess
            _synthItemIdDropdown.RegisterValueChangedCallback(OnSynthItemIdChanged);
        }

        public void SetCurrentSynth(InstrumentSynthesizer synth)
        {
            // RenderData has to run between setting the category and the item, so the item choices
            // already contain the synth's id when its value is set.
            _category = synth.InstrumentCategory;
            _instrumentCategoryDropdown.SetValueWithoutNotify(_category.ToString().ToProperTitle());

            RenderData();

            _synthItemIdDropdown.SetValueWithoutNotify(synth.ItemId);
        }

        private void OnInstrumentCategoryChanged(ChangeEvent<string> e)
        {
            // Uses the dropdown index rather than the event's string, so it depends on the choices
            // and _categories sharing the same order.
            _category = _categories[_instrumentCategoryDropdown.index];
            RenderData();

            // Assigning value, unlike SetValueWithoutNotify, fires OnSynthItemIdChanged, so a
            // category change also reports that category's first synth. Every listed category has
            // at least one synth, because only such categories were kept.
            _synthItemIdDropdown.value = _synthsInCategory.First().ItemId;
        }

        private void OnSynthItemIdChanged(ChangeEvent<string> e)
        {
            // FirstOrDefault gives null for an id not in the current category, and that null is
            // still passed to listeners.
            var synth = _synthsInCategory.FirstOrDefault(s => s.ItemId == e.newValue);
            OnSynthChanged.Invoke(synth);
        }

        public override void RenderData()
        {
            base.RenderData();

            // The category dropdown only appears when there is more than one category to choose
            // from.
            VisualElements.SetDisplayVisible(_instrumentCategoryDropdown, _categories.Count > 1);

            LoadSynthItemIdOptions();
        }

        private void LoadSynthItemIdOptions()
        {
            _synthsInCategory = Tune.Me.SynthDefCache.PublicSynthesizers
                .Where(s => s.InstrumentCategory == _category).ToList();

            _synthItemIdDropdown.choices = _synthsInCategory.Select(s => s.ItemId).ToList();
        }
    }
}
