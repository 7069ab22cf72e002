using IZ.Core.Data;

namespace Veldetro.Core.WebPages;

/// <summary>
/// What a page's _meta.json keeps about one section.
/// </summary>
public class WebSectionMeta : TransientObject
{
    public string Id { get; set; }

    public string Slug { get; set; }

    public string Heading { get; set; }

    public WebPageSectionFlags Flags { get; set; }
}
