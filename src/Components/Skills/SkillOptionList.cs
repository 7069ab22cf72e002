/*
 * Binds SkillOption entries to a ListView and creates a SkillOptionListItem for each row. It
 * passes the selection callback to the base list.
 */
using System;
using IZ.Core.Contexts;
using Lib.Behaviours;
using UnityEngine.UIElements;

namespace Components.Skills
{
    public class SkillOptionList : ListController<SkillOption, SkillOptionListItem>
    {
        public SkillOptionList(IZContext context, ListView list, Action<SkillOption> callback,
            params SkillOption[] items) : base(context, list, callback, items)
        {
        }

        protected override SkillOptionListItem CreateController(VisualElement container) =>
            new SkillOptionListItem(Context, container);
    }
}
