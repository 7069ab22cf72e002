using System;
using IZ.Core.Contexts;
using UnityEngine;
using UnityEngine.UIElements;

namespace Lib.UI
{
    /// <summary>Finding, showing, hiding and styling the elements of a view.</summary>
    public static class VisualElements
    {
        /// <summary>The element of the type (with the name and class, when given); a missing one is logged.</summary>
        public static TE TuneQuery<TE>(this VisualElement root, IZContext context, string name = null, string className = null)
            where TE : VisualElement
        {
            var element = root.Q<TE>(name, className);
            if (element == null)
                ZContexts.Warning(context.Log, "[UI] no {type} {name} {class} in {root}", typeof(TE).Name, name, className, root);
            return element;
        }

        public static void SetDisplayVisible(this VisualElement ve, bool visible = true)
            => ve.style.display = visible ? DisplayStyle.Flex : DisplayStyle.None;

        public static void SetDisplayHidden(this VisualElement ve, bool hidden = true) => ve.SetDisplayVisible(!hidden);

        public static bool IsDisplayHidden(this VisualElement ve) => ve.style.display == DisplayStyle.None;

        public static void RemoveAllChildren(this VisualElement ve) => ve.Clear();

        /// <summary>Of the classes, only the active one stays on the element.</summary>
        public static void SetActiveClass(this VisualElement ve, string activeClass, params string[] allClasses)
        {
            foreach (var cls in allClasses)
                ve.RemoveFromClassList(cls);
            ve.AddToClassList(activeClass);
        }

        /// <summary>Of the classes, only the one for the state (on, else off; none when null) stays on the element.</summary>
        public static void SetActiveClass(this VisualElement ve, bool isActive, string onClass, string offClass, params string[] allClasses)
        {
            foreach (var cls in allClasses)
                ve.RemoveFromClassList(cls);
            var active = isActive ? onClass : offClass;
            if (active != null)
                ve.AddToClassList(active);
        }

        /// <summary>Marks a view shown on a high-density screen (its styles may size things for it).</summary>
        public static void SetDpiClass(this VisualElement ve) => ve.EnableInClassList("hidpi", Screen.dpi >= 144f);

        /// <summary>Calls back when the element is attached to a panel (true), and each frame while it is on one (false).</summary>
        public static void AutoResize(this VisualElement ve, Action<bool> onResize)
        {
            ve.RegisterCallback<AttachToPanelEvent>(_ => onResize(true));
            ve.schedule.Execute(() => onResize(false)).Until(() => false);
        }

        /// <summary>Screen pixels as UI points (96 points an inch).</summary>
        public static float PixelsToPoints(this float pixels) => pixels * 96f / Screen.dpi;
    }
}
