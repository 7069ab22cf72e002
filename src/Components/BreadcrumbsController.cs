/*
 * Renders the breadcrumb items as a row of buttons separated by ">" labels, and clicking a button
 * passes its crumb to the supplied callback. Each render empties the root and unhooks the old
 * button handlers before building the row again.
 */
using System;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Veldetro.Core.WebPages;
using UnityEngine.UIElements;

namespace Components;

public class BreadcrumbsController(IZContext context, VisualElement root, Action<Breadcrumb> onClick) :
    TuneUiItemsController<Breadcrumb, VisualElement>(context, root)
{
    readonly Action<Breadcrumb> _onClick = onClick;

    public override void RenderData()
    {
        base.RenderData();

        Root.Clear();
        // The old buttons were just removed from the root, so their handler entries are dropped
        // too; otherwise the handler map would keep growing on every render.
        ClearButtonCallbacks();

        for (var i = 0; i < Items.Count; i++)
        {
            var crumb = Items[i];
            if (i > 0)
                Root.Add(new Label { text = ">" });

            var btn = new Button
            {
                text = crumb.Title
            };
            btn.AddToClassList("btnTransparent");
            btn.AddToClassList("secondaryDark");

            AddButtonCallback(btn, () => _onClick(crumb));
            Root.Add(btn);
        }
    }
}
