/*
 * Stores a link under a heading from one page to another, with its own title, preview and publish
 * time; a unique index allows one link per page pair.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Files;

namespace Veldetro.Core.WebPages;

/// <summary>
/// A link from one web page to another, under a heading.
/// </summary>
[Table("WebPageRelateds")]
[ApiIndex(nameof(PageId), nameof(OtherId), IsUnique = true)]
public class WebPageRelated : DataObject, IItemizable
{
    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(Page))]
    public string PageId { get; set; }

    public WebPageContent Page { get; set; }

    /// <summary>
    /// Loads the required page by PageId on the first call and caches it in Page; GetOther does the
    /// same for OtherId through Other.
    /// </summary>
    public async Task<WebPageContent> GetPage() => Page ??= await DataModelLoader.LoadRequiredModelId<WebPageContent>(Context, PageId);

    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(Other))]
    public string OtherId { get; set; }

    public WebPageContent Other { get; set; }

    public async Task<WebPageContent> GetOther() => Other ??= await DataModelLoader.LoadRequiredModelId<WebPageContent>(Context, OtherId);

    /// <summary>
    /// Joins the two ids with "|", for example "help|faq", which mirrors the unique index on the
    /// pair.
    /// </summary>
    [NotMapped, JsonIgnore]
    public string ItemId => PageId + "|" + OtherId;

    [MaxLength(128)]
    public string Heading { get; set; }

    [MaxLength(128)]
    public string Title { get; set; }

    [MaxLength(160)]
    public string Preview { get; set; }

    public DateTime? PublishedAt { get; set; }
}
