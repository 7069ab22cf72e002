// Stand-in for BrewedInk's markdown support: Markdig parses the markdown, and its blocks become UI Toolkit elements (labels, lists, clickable links).
using System;
using System.Linq;
using Markdig;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using UnityEngine.UIElements;

namespace BrewedInk.MarkdownSupport
{
    /// <summary>Where the markdown is shown; the stand-in has the runtime only.</summary>
    public class UMarkdownContext
    {
        public static UMarkdownContext Runtime() => new();
    }

    public enum MarkdownLinkType
    {
        /// <summary>An absolute URL (http, https, mailto...).</summary>
        External,

        /// <summary>A path within the app.</summary>
        Relative,
    }

    public class MarkdownLinkUri
    {
        public MarkdownLinkUri(string link)
        {
            qualifiedLink = link;
            type = Uri.TryCreate(link, UriKind.Absolute, out var uri) && !uri.IsFile ? MarkdownLinkType.External : MarkdownLinkType.Relative;
        }

        public readonly string qualifiedLink;
        public readonly MarkdownLinkType type;
    }

    /// <summary>The element markdown is rendered into; a click on a link reports it through OnClickedUri.</summary>
    public class MarkdownVisualElement : VisualElement
    {
        public Action<MarkdownLinkUri> OnClickedUri { get; set; }
    }

    public static class UMarkdown
    {
        public static MarkdownVisualElement Parse(string markdown, UMarkdownContext context)
        {
            var root = new MarkdownVisualElement();
            root.AddToClassList("markdown");
            var document = Markdown.Parse(markdown ?? string.Empty);
            foreach (var block in document)
                root.Add(RenderBlock(root, block));
            return root;
        }

        private static VisualElement RenderBlock(MarkdownVisualElement root, Block block)
        {
            switch (block)
            {
                case HeadingBlock heading:
                    return RenderInlines(root, heading.Inline, "h" + heading.Level);
                case ParagraphBlock paragraph:
                    return RenderInlines(root, paragraph.Inline, "paragraph");
                case CodeBlock code:
                    return Styled(new Label(string.Join("\n", code.Lines.Lines.Take(code.Lines.Count))), "code");
                case ThematicBreakBlock:
                    return Styled(new VisualElement(), "hr");
                case ListBlock list:
                {
                    var element = Styled(new VisualElement(), "list");
                    var number = int.TryParse(list.OrderedStart, out var start) ? start : 1;
                    foreach (var item in list.OfType<ListItemBlock>())
                    {
                        var row = Styled(new VisualElement(), "list-item");
                        row.Add(Styled(new Label(list.IsOrdered ? $"{number++}." : "•"), "bullet"));
                        foreach (var child in item)
                            row.Add(RenderBlock(root, child));
                        element.Add(row);
                    }

                    return element;
                }
                case ContainerBlock container: // quotes and the like
                {
                    var element = Styled(new VisualElement(), "quote");
                    foreach (var child in container)
                        element.Add(RenderBlock(root, child));
                    return element;
                }
                default:
                    return new Label((block as LeafBlock)?.Lines.ToString() ?? string.Empty);
            }
        }

        /// <summary>A line of text runs: plain, emphasised or code labels, and links that can be clicked.</summary>
        private static VisualElement RenderInlines(MarkdownVisualElement root, ContainerInline inlines, string className)
        {
            var element = Styled(new VisualElement(), className);
            if (inlines != null)
                AddInlines(root, element, inlines, null);
            return element;
        }

        private static void AddInlines(MarkdownVisualElement root, VisualElement parent, ContainerInline container, string className)
        {
            foreach (var inline in container)
            {
                switch (inline)
                {
                    case LinkInline { IsImage: false } link:
                        parent.Add(Link(root, link.Url, PlainText(link)));
                        break;
                    case AutolinkInline autolink:
                        parent.Add(Link(root, autolink.IsEmail ? "mailto:" + autolink.Url : autolink.Url, autolink.Url));
                        break;
                    case EmphasisInline emphasis:
                        AddInlines(root, parent, emphasis, emphasis.DelimiterCount >= 2 ? "strong" : "em");
                        break;
                    case ContainerInline nested:
                        AddInlines(root, parent, nested, className);
                        break;
                    case CodeInline code:
                        parent.Add(Styled(new Label(code.Content), "code"));
                        break;
                    case LineBreakInline:
                        parent.Add(new Label(" "));
                        break;
                    case LiteralInline literal:
                        parent.Add(Styled(new Label(literal.Content.ToString()), className));
                        break;
                }
            }
        }

        private static Label Link(MarkdownVisualElement root, string url, string text)
        {
            var label = Styled(new Label(text), "link");
            label.name = url;
            label.RegisterCallback<ClickEvent>(_ => root.OnClickedUri?.Invoke(new MarkdownLinkUri(url)));
            return label;
        }

        private static string PlainText(ContainerInline container) =>
            string.Concat(container.Select(i => i switch
            {
                LiteralInline literal => literal.Content.ToString(),
                CodeInline code => code.Content,
                ContainerInline nested => PlainText(nested),
                _ => string.Empty,
            }));

        private static T Styled<T>(T element, string className) where T : VisualElement
        {
            if (className != null) element.AddToClassList(className);
            return element;
        }
    }
}
