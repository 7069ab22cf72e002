/*
 * A two-button picker for a skill level and its speed. The category button opens a list of option
 * groups, which are the intro levels and the tempo steps. The level button opens the options of
 * the current group. Both lists share one picker panel, and only one of them is visible at a time.
 * Picking a group or an option closes the panel after a short delay and raises OnSkillSpeedChange.
 * The event carries the selected option's level and speed, and the buttons are redrawn with a
 * matching colour class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core.Skills.Levels;
using UnityEngine.Events;
using UnityEngine.UIElements;

namespace Components.Skills
{
    public class SkillLevelSelector : TuneUiController
    {
        /// <summary>
        /// The getter reads the current group's selected option. The setter only switches to the
        /// first group containing the level and keeps that group's chosen option, so reading back
        /// may return a different level.
        /// </summary>
        public SkillLevel Current {
            get => _current.SelectedOption.SkillLevel;
            set {
                SetSkillLevel(value);
                RenderData();
            }
        }
        /// <summary>
        /// The event arguments are the selected option's level and its Speed percent. Speed is 0
        /// for intro options.
        /// </summary>
        public readonly UnityEvent<SkillLevel, int> OnSkillSpeedChange = new UnityEvent<SkillLevel, int>();

        private List<SkillLevelItem> _items = new List<SkillLevelItem>();
        private SkillLevelItem _current;

        private readonly Button _categoryButton;
        private readonly Button _levelButton;
        private readonly VisualElement _picker;
        private readonly SkillLevelList _skillList;
        private readonly SkillOptionList _optionList;

        public SkillLevelSelector(IZContext context, VisualElement root, SkillLevel skillLevel, ushort bpm,
            params SkillLevel[] introSkills) : base(context, root)
        {
            _items.Add(SkillLevelItem.ForIntro(skillLevel, introSkills));
            _items.Add(SkillLevelItem.ForSpeeds(skillLevel, bpm));
      
            _picker = this.Q<VisualElement>("picker");

            _skillList = new SkillLevelList(Context, this.Q<ListView>("skillList"), OnSelectedSkill,
                _items.ToArray());

            _optionList = new SkillOptionList(Context, this.Q<ListView>("optionList"), OnSelectedOption,
                Array.Empty<SkillOption>());

            _categoryButton = this.Q<Button>("categoryButton");
            _levelButton = this.Q<Button>("levelButton");
          
            _categoryButton.clicked += OnClickedSkillLevel;
            _levelButton.clicked += OnClickedSkillOption;
            
            VisualElements.SetDisplayHidden(_picker, true);
            _current = SetSkillLevel(skillLevel);
            UpdateButtons();
        }

        /// <summary>
        /// First() throws when neither group offers the requested level.
        /// </summary>
        private SkillLevelItem SetSkillLevel(SkillLevel skillLevel) =>
            _current = _items.First(l => l.HasSkillLevel(skillLevel));

        /// <summary>
        /// Schedules the hide and button redraw at least 2 ms later on the root's scheduler, after
        /// the current handler has returned.
        /// </summary>
        private void ClosePicker()
        {
            Root.schedule.Execute(() => {
                VisualElements.SetDisplayHidden(_picker, true);
                RenderData();
            }).ExecuteLater(2);
        }

        /// <summary>
        /// This is also the final step for option picks. It empties the skill list, closes the
        /// picker and notifies listeners.
        /// </summary>
        private void OnSelectedSkill(SkillLevelItem skillLevelItem)
        {
            _current = skillLevelItem;
            _skillList.EmptyList();
            ClosePicker();
            OnSkillSpeedChange.Invoke(_current.SelectedOption.SkillLevel, _current.SelectedOption.Speed);
        }

        /// <summary>
        /// Stores the option on the current group and then runs the same close-and-notify path as a
        /// group pick.
        /// </summary>
        private void OnSelectedOption(SkillOption skillOption)
        {
            _current.SelectedOption = skillOption;
            _optionList.EmptyList();
            OnSelectedSkill(_current);
        }

        /// <summary>
        /// Shows one list or the other inside the shared panel, never both.
        /// </summary>
        private void OpenPicker(bool skills)
        {
            _skillList.IsVisible = skills;
            _optionList.IsVisible = !skills;
            VisualElements.SetDisplayHidden(_picker, false);
        }

        /// <summary>
        /// Acts as a toggle. A second click while the option list is open closes the panel.
        /// Otherwise the list is refilled from the current group, which replaces the skill list if
        /// that list was showing.
        /// </summary>
        private void OnClickedSkillOption()
        {
            if (!_picker.IsDisplayHidden() && _optionList.IsVisible)
            {
                ClosePicker();
                return;
            }

           _optionList.RestoreList(_current.Options);
            OpenPicker(false);
        }

        /// <summary>
        /// Acts as a toggle for the group list, mirroring OnClickedSkillOption.
        /// </summary>
        private void OnClickedSkillLevel()
        {
            if (!_picker.IsDisplayHidden() && _skillList.IsVisible)
            {
                ClosePicker();
                return;
            }

            _skillList.RestoreList(_items);
            OpenPicker(true);
        }

        /// <summary>
        /// Both buttons get the colour class for Current, passed together with the full set of
        /// colour classes.
        /// </summary>
        private void UpdateButtons()
        {

            _categoryButton.SetActiveClass(
                SkillLevelDisplay.ToBkColorClass(Current),
                SkillLevelDisplay.AllBkColorClasses.ToArray()
            );
            _categoryButton.text = _current.ItemId;
            
            _levelButton.SetActiveClass(
                SkillLevelDisplay.ToBkColorClass(Current),
                SkillLevelDisplay.AllBkColorClasses.ToArray()
            );
            // Shows "??" when the group has no selected option.
            _levelButton.text = _current.SelectedOption?.ItemId ?? "??"; 
        }
        
        public override void RenderData()
        {
            base.RenderData();
            UpdateButtons();
        }
        
        /// <summary>
        /// Detaches both click handlers and disposes both child lists after the base dispose.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            _categoryButton.clicked -= OnClickedSkillLevel;
            _levelButton.clicked -= OnClickedSkillOption;
            _skillList.Dispose();
            _optionList.Dispose();
        }
    }
}
