using IZ.Core.Data;

namespace Veldetro.Core.WebPages;

/// <summary>
/// One page on the way to a web page (see <see cref="WebPageContent.GetBreadcrumbs"/>).
/// </summary>
public class Breadcrumb : TransientObject, IItemizable
{
    public string Title { get; set; }

    public string Path { get; set; }

    public string ItemId => Path;
}
