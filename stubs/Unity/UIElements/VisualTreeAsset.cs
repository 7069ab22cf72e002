// Stand-in for UIElements' VisualTreeAsset and UIDocument: a UXML file is read into a template that is cloned into new
// elements (ui:* tags by name, ui:Template + ui:Instance); a UIDocument shows its clone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace UnityEngine.UIElements
{
    public class VisualTreeAsset : Object
    {
        private static readonly Dictionary<string, VisualTreeAsset> _files = new();
        private readonly XElement _root;
        private readonly string _path;
        private readonly Dictionary<string, string> _templates = new();

        private VisualTreeAsset(string path)
        {
            _path = path;
            _root = XDocument.Load(path).Root;
            name = Path.GetFileNameWithoutExtension(path);
            foreach (var t in _root.Elements().Where(e => e.Name.LocalName == "Template"))
                _templates[(string)t.Attribute("name") ?? ""] = ResolvePath((string)t.Attribute("src"));
        }

        /// <summary>loads (once) the UXML file at a path</summary>
        public static VisualTreeAsset FromFile(string path)
        {
            path = Path.GetFullPath(path);
            if (!_files.TryGetValue(path, out var asset))
                _files[path] = asset = new VisualTreeAsset(path);
            return asset;
        }

        public TemplateContainer Instantiate() => CloneTree();

        public TemplateContainer CloneTree()
        {
            var container = new TemplateContainer();
            CloneTree(container);
            return container;
        }

        public void CloneTree(VisualElement target)
        {
            foreach (var child in _root.Elements())
            {
                var e = Build(child);
                if (e != null)
                    target.Add(e);
            }
        }

        private VisualElement Build(XElement node)
        {
            switch (node.Name.LocalName)
            {
                case "Template":
                    return null;
                case "Instance":
                {
                    var id = (string)node.Attribute("template");
                    var container = new TemplateContainer();
                    if (id != null && _templates.TryGetValue(id, out var file))
                        FromFile(file).CloneTree(container);
                    Apply(container, node);
                    return container;
                }
            }

            var element = Create(node);
            Apply(element, node);
            foreach (var child in node.Elements())
            {
                var c = Build(child);
                if (c != null)
                    element.Add(c);
            }

            return element;
        }

        /// <summary>ui:* tags are the stand-in's controls, by name</summary>
        private static VisualElement Create(XElement node)
        {
            var type = typeof(VisualElement).Assembly.GetType("UnityEngine.UIElements." + node.Name.LocalName);
            if (type != null && typeof(VisualElement).IsAssignableFrom(type))
                return (VisualElement)Activator.CreateInstance(type);
            return new VisualElement();
        }

        /// <summary>the attributes the views use: name, class, text/label, a password field and a ListView's selection
        /// type and item template</summary>
        private void Apply(VisualElement e, XElement node)
        {
            // Any attribute not matched below is ignored, the inline style attribute among them.
            // Unity applies the style attribute and the element's other UXML attributes.
            foreach (var a in node.Attributes())
            {
                var v = a.Value;
                switch (a.Name.LocalName)
                {
                    case "name":
                        e.name = v;
                        break;
                    case "class":
                        foreach (var c in v.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                            e.AddToClassList(c);
                        break;
                    case "text" when e is TextElement t:
                        t.text = v;
                        break;
                    case "label" when e is Tab t:
                        t.label = v;
                        break;
                    case "label" when e is BaseField<string> f:
                        f.label = v;
                        break;
                    case "password" when e is TextField t:
                        t.isPasswordField = v == "true";
                        break;
                    case "selection-type" when e is ListView l:
                        l.selectionType = Enum.Parse<SelectionType>(v);
                        break;
                    case "item-template" when e is ListView l:
                        l.itemTemplate = FromFile(ResolvePath(v));
                        break;
                }
            }
        }

        /// <summary>a template path: relative to this file, or "project://database/Assets/..." from the folder holding Assets</summary>
        private string ResolvePath(string src)
        {
            if (src == null)
                return null;
            src = src.Replace("project://database/", "");
            var q = src.IndexOfAny(new[] { '?', '#' });
            if (q >= 0)
                src = src[..q];
            src = Uri.UnescapeDataString(src);
            var dir = Path.GetDirectoryName(_path);
            if (src.StartsWith("/Assets/") || src.StartsWith("Assets/"))
            {
                for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
                    if (d.Name == "Assets")
                        return Path.Combine(d.Parent!.FullName, src.TrimStart('/'));
            }

            return Path.GetFullPath(Path.Combine(dir, src));
        }
    }

    /// <summary>shows a VisualTreeAsset on the panel while it is enabled; disabling it drops the tree, as Unity does</summary>
    [DefaultExecutionOrder(-100)]
    public class UIDocument : MonoBehaviour
    {
        public VisualTreeAsset visualTreeAsset { get; set; }
        public float sortingOrder { get; set; }
        public VisualElement rootVisualElement { get; private set; }

        private void OnEnable()
        {
            rootVisualElement = new DocumentRoot(this) { name = gameObject.name };
            visualTreeAsset?.CloneTree(rootVisualElement);
            // Every document goes onto the one main panel, placed among the others by
            // sortingOrder. Unity puts a document on the panel of its PanelSettings, which this
            // stub does not have.
            var docs = Panel.Main.visualTree.hierarchy;
            var index = 0;
            while (index < docs.childCount && OrderOf(docs[index]) <= sortingOrder)
                index++;
            docs.Insert(index, rootVisualElement);
        }

        private void OnDisable()
        {
            rootVisualElement?.RemoveFromHierarchy();
            rootVisualElement = null;
        }

        private static float OrderOf(VisualElement root) => (root as DocumentRoot)?.Document.sortingOrder ?? 0;

        private sealed class DocumentRoot : TemplateContainer
        {
            internal DocumentRoot(UIDocument document) => Document = document;

            internal UIDocument Document { get; }
        }
    }
}
