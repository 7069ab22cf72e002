// Stand-in for the player's input and display of UI Toolkit: the host finds elements by name, clicks, types, selects
// and prints the visible tree through this class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine.UIElements
{
    public static class PanelDriver
    {
        /// <summary>the panel's tree: one child per enabled UIDocument, the top-most last</summary>
        public static VisualElement Root => Panel.Main.visualTree;

        /// <summary>the element with this name, preferring shown ones and the top-most document</summary>
        public static VisualElement Find(string name)
        {
            var all = Root.hierarchy.Children().Reverse().SelectMany(d => d.SelfAndDescendants())
                .Where(e => e.name == name).ToList();
            return all.FirstOrDefault(e => e.IsShown()) ?? all.FirstOrDefault();
        }

        /// <summary>a pointer press, release and click on a shown, enabled element</summary>
        public static bool Click(VisualElement e)
        {
            if (e == null || !e.IsShown() || !e.enabledInHierarchy)
                return false;
            // Destroy takes effect at once in this stub, unlike Unity, which destroys the object
            // only after the current Update loop.
            Send(e, PointerDownEvent.GetPooled(Vector3.zero));
            Send(e, PointerUpEvent.GetPooled(Vector3.zero));
            Send(e, ClickEvent.GetPooled(Vector3.zero));
            return true;
        }

        /// <summary>sets a text field's value (a ChangeEvent follows)</summary>
        public static bool Type(VisualElement e, string text)
        {
            if (e is not TextField field || !e.enabledInHierarchy)
                return false;
            field.value = text;
            return true;
        }

        /// <summary>picks the item at an index of a DropdownField, ListView or TabView, or drags a knob to a percentage of its track</summary>
        public static bool Select(VisualElement e, int index)
        {
            switch (e)
            {
                case DropdownField d when index < d.choices.Count:
                    d.index = index;
                    return true;
                case ListView l when index < (l.itemsSource?.Count ?? 0):
                    l.selectedIndex = index;
                    return true;
                case TabView t:
                    t.selectedTabIndex = index;
                    return t.selectedTabIndex == index;
                default:
                    return Drag(e, index);
            }
        }

        /// <summary>an element that takes the pointer when pressed (a slider's knob) is moved that many percent along its parent</summary>
        private static bool Drag(VisualElement e, int percent)
        {
            if (e == null || !e.IsShown() || !e.enabledInHierarchy || percent is < 0 or > 100)
                return false;
            Send(e, PointerDownEvent.GetPooled(Vector3.zero));
            if (!e.HasPointerCapture(0))
                return false;
            var to = new Vector3(e.parent.resolvedStyle.width * percent / 100f, 0);
            Send(e, PointerMoveEvent.GetPooled(to));
            Send(e, PointerUpEvent.GetPooled(to));
            return true;
        }

        /// <summary>prints the shown elements: type#name, classes, text and value; unnamed plain containers are folded</summary>
        public static void Dump(TextWriter w)
        {
            foreach (var doc in Root.hierarchy.Children())
                Dump(w, doc, 0);
        }

        private static void Dump(TextWriter w, VisualElement e, int depth)
        {
            if (e.resolvedStyle.display == DisplayStyle.None || e.resolvedStyle.visibility == Visibility.Hidden)
                return;
            var line = Describe(e);
            var plain = line == null;
            if (!plain)
                w.WriteLine(new string(' ', depth * 2) + line);
            foreach (var c in e.hierarchy.Children())
                if (e.ShowsChild(c))
                    Dump(w, c, plain ? depth : depth + 1);
        }

        private static string Describe(VisualElement e)
        {
            if (e.parent == Root)
                return "UIDocument " + e.name;
            var parts = new List<string>();
            var classes = e.GetClasses().Where(c => !c.StartsWith("unity-")).ToList();
            switch (e)
            {
                case TextField t:
                    parts.Add(Quote(t.label));
                    parts.Add("= " + Quote(t.isPasswordField ? new string('*', t.value?.Length ?? 0) : t.value));
                    break;
                case DropdownField d:
                    parts.Add(Quote(d.label));
                    parts.Add($"= {Quote(d.value)} of [{string.Join(", ", d.choices)}]");
                    break;
                case TextElement t:
                    parts.Add(Quote(t.text));
                    break;
                case Tab t:
                    parts.Add(Quote(t.label) + (t.TabView?.IsActive(t) == true ? " (active)" : ""));
                    break;
                case ListView l:
                    parts.Add($"[{l.itemsSource?.Count ?? 0} items{(l.selectedIndex >= 0 ? ", selected " + l.selectedIndex : "")}]");
                    break;
                case Image i when i.image != null:
                    parts.Add($"<{i.image.name}>");
                    break;
                default:
                    if ((e.name == null || e.name.StartsWith("unity-")) && classes.Count == 0)
                        return null;
                    break;
            }

            if (!e.enabledInHierarchy)
                parts.Add("(disabled)");
            var head = e.GetType().Name + (e.name != null ? "#" + e.name : "") +
                       string.Concat(classes.Select(c => "." + c));
            return string.Join(" ", new[] { head }.Concat(parts.Where(p => !string.IsNullOrEmpty(p))));
        }

        private static string Quote(string s) => string.IsNullOrEmpty(s) ? null : "\"" + s.Replace("\n", "\\n") + "\"";

        private static void Send(VisualElement e, EventBase evt)
        {
            evt.target = e;
            e.SendEvent(evt);
        }
    }
}
