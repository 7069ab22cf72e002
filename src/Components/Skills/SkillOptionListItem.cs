/*
 * Renders one option row by writing the option's ItemId, such as its percent and bpm, into the
 * "name" label.
 */
using Lib.Behaviours;
using IZ.Core.Contexts;
using UnityEngine.UIElements;

namespace Components.Skills
{
    public class SkillOptionListItem : ListItemController<SkillOption>
    {
        private readonly Label _nameLabel;

        public SkillOptionListItem(IZContext context, VisualElement visualElement) : base(context, visualElement)
        {
            _nameLabel = visualElement.Q<Label>("name");
        }

        public override void RenderData()
        {
            // Rows with no bound data are left untouched.
            if (ItemData == null) return;
            _nameLabel.text = Item.ItemId;
        }
    }
}
