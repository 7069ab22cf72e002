/*
 * Holds a web page keyed by its path, with keywords and ancestor titles packed as
 * newline-separated text. Ordered sections and related pages are loaded through the resolver, and
 * the page has an optional preview image. Markdown renders the title, subtitle and in-memory
 * Sections as one article. GetBreadcrumbs pairs each path segment with an ancestor title, or with
 * a title made from the segment when the titles run out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Navigation;
using IZ.Core.Utils;
using Veldetro.Core.Files;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.SongCredits;

namespace Veldetro.Core.WebPages;

/// <summary>
/// A web page (article) of the product: its Id is its path (e.g. "sheet-music/artist/song"), its body the sections.
/// </summary>
[Table("WebPages")]
public class WebPageContent : ModelId, IMightHavePreviewImageFile, ICreatedAt
{
    public const char PathSeparator = '/';

    /// <summary>
    /// The path itself is the primary key, limited in length like a file name.
    /// </summary>
    [Key, MaxLength(DataFile.MaxFileNameLength)]
    public override string Id { get; set; }

    [MaxLength(128)]
    public string Title { get; set; }

    [MaxLength(128)]
    public string Subtitle { get; set; }

    public string Description { get; set; }

    [MaxLength(160)]
    public string Preview { get; set; }

    [MaxLength(DataFile.MaxFileNameLength)]
    public string RedirectToPath { get; set; }

    /// <summary>
    /// Prefixes the separator, so "sheet-music/artist/song" gives "/sheet-music/artist/song".
    /// </summary>
    [NotMapped, JsonIgnore]
    public string CanonicalPath => PathSeparator + Id;

    [MaxLength(64)]
    public string ContentHash { get; set; }

    public string SchemaJson { get; set; }

    [ApiDocs("Keywords, one per line")]
    public string KeywordsArr { get; set; }

    [NotMapped]
    public List<string> Keywords
    {
        // Empty or null text reads as no keywords. A null list stores null and an empty list
        // stores an empty string, and both read back as empty.
        get => string.IsNullOrEmpty(KeywordsArr) ? new List<string>() : KeywordsArr.Split('\n').ToList();
        set => KeywordsArr = value == null ? null : string.Join('\n', value);
    }

    [ApiDocs("Titles of the ancestor pages, nearest first, one per line")]
    public string AncestorsArr { get; set; }

    [NotMapped]
    public List<string> Ancestors
    {
        // Ancestors are stored nearest first; GetBreadcrumbs reverses them.
        get => string.IsNullOrEmpty(AncestorsArr) ? new List<string>() : AncestorsArr.Split('\n').ToList();
        set => AncestorsArr = value == null ? null : string.Join('\n', value);
    }

    [ApiParent(nameof(WebPageSection.WebPage), null!, ApiDeleteBehavior.Cascade)]
    public List<WebPageSection> Sections { get; set; } = new();

    /// <summary>
    /// Sections are loaded by page id in ascending Order.
    /// </summary>
    [ApiFormat]
    public Task<WebPageSection[]> GetSections()
        => ResolveArray<WebPageSection>(Id, nameof(Sections), nameof(WebPageSection.PageId), q => q.SortAsc(s => s.Order));

    [ApiParent(nameof(WebPageRelated.Page), null!, ApiDeleteBehavior.Cascade)]
    public List<WebPageRelated> Relationships { get; set; } = new();

    [ApiFormat]
    public Task<WebPageRelated[]> GetRelationships()
        => ResolveArray<WebPageRelated>(Id, nameof(Relationships), nameof(WebPageRelated.PageId));

    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(PreviewImageFile))]
    public string PreviewImageFileId { get; set; }

    public DataFile PreviewImageFile { get; set; }

    [ApiFormat]
    public Task<DataFile> GetPreviewImageFile() => ResolveLocalId<DataFile>(nameof(PreviewImageFile)).Optional();

    [NotMapped, OutputIgnore, JsonIgnore]
    public DataFileContent Image { get; set; }

    [NotMapped, JsonIgnore]
    public ISitemapImage SitemapImage => PreviewImageFile?.CurrentVersion;

    [NotMapped]
    public Score Score { get; set; }

    [NotMapped]
    public ScorePart ScorePart { get; set; }

    [NotMapped]
    public Artist Artist { get; set; }

    public DateTime CreatedAt { get; set; }

    public DateTime ModifiedAt { get; set; }

    public DateTime? PublishedAt { get; set; }

    /// <summary>
    /// When PublishedAt is null the comparison is false, so ModifiedAt is used; otherwise the later
    /// of the two wins.
    /// </summary>
    [NotMapped, JsonIgnore]
    public DateTime? LastModified => PublishedAt > ModifiedAt ? PublishedAt : ModifiedAt;

    /// <summary>
    /// The whole page as one markdown article.
    /// </summary>
    [NotMapped, JsonIgnore]
    public string Markdown
    {
        get
        {
            var md = "# " + Title + "\n\n";
            if (!string.IsNullOrWhiteSpace(Subtitle))
                md += "*" + Subtitle + "*\n\n";
            // Uses the loaded Sections collection, not GetSections, so sections that are not
            // loaded are absent; the rest are sorted by Order and separated by blank lines.
            return md + string.Join("\n\n", Sections.OrderBy(s => s.Order).Select(s => s.Markdown)) + "\n";
        }
    }

    /// <summary>
    /// The ancestor pages and this page, from the top.
    /// </summary>
    public List<Breadcrumb> GetBreadcrumbs()
    {
        // Id "sheet-music/artist/song" with Ancestors ["Artist", "Sheet Music"] gives titles
        // ["Sheet Music", "Artist", Title] and offset 0, so each segment gets its own title. With
        // no ancestors the titles are just [Title] and the offset is 2, so the first two segments
        // take their slug through ToTitleWords.
        var parts = Id.Split(PathSeparator);
        var titles = Ancestors.AsEnumerable().Reverse().Append(Title).ToList();
        var offset = parts.Length - titles.Count;
        // Each Path is the segments up to this one, without the leading separator: "sheet-music",
        // then "sheet-music/artist".
        return parts.Select((part, i) => new Breadcrumb
        {
            Context = Context,
            Path = string.Join(PathSeparator, parts.Take(i + 1)),
            Title = i >= offset ? titles[i - offset] : part.ToTitleWords()
        }).ToList();
    }

    public override string ToString() => $"<WebPage#{Id} {Title} />";
}
