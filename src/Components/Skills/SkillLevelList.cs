/*
 * Binds SkillLevelItem groups to a ListView and creates a SkillLevelListItem for each row. It
 * passes the selection callback to the base list.
 */
using Lib.Behaviours;
using IZ.Core.Contexts;
using UnityEngine.UIElements;

namespace Components.Skills
{
    public class SkillLevelList : ListController<SkillLevelItem, SkillLevelListItem>
    {
        public SkillLevelList(IZContext context, ListView list, System.Action<SkillLevelItem> callback,
            params SkillLevelItem[] items) : base(context, list, callback, items)
        {
        }

        protected override SkillLevelListItem CreateController(VisualElement container) =>
            new SkillLevelListItem(Context, container);
    }
}
