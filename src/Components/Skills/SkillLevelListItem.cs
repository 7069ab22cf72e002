/*
 * Renders one skill-group row by writing the group's ItemId into the "name" label.
 */
using Lib.Behaviours;
using Lib.UI;
using IZ.Core.Contexts;
using UnityEngine.UIElements;

namespace Components.Skills
{
    public class SkillLevelListItem : ListItemController<SkillLevelItem>
    {
        private readonly Label _nameLabel;

        public SkillLevelListItem(IZContext context, VisualElement visualElement) : base(context, visualElement)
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
