/*
 * Stores one ordered section of a page and derives, from its slug, what an action section refers
 * to. Prefix tests on Slug drive IsActionSection and the Play, Watch and Download ids. Markdown
 * rebuilds the section's text from Heading and Body. The preview image, the diagram and the
 * actions, sorted by Order, are loaded on demand through the resolve helpers.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Files;
using Veldetro.Core.Songs.Diagrams;

namespace Veldetro.Core.WebPages;

/// <summary>
/// One section of a web page: a heading and a markdown body, or an action section ("play-…", "watch-…", "download-…")
/// whose slug names what it plays, shows or offers.
/// </summary>
[Table("WebPageSections")]
public class WebPageSection : ModelId, IMightHavePreviewImageFile
{
    public const string PlayPrefix = "play-", WatchPrefix = "watch-", DownloadPrefix = "download-";

    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(WebPage))]
    public string PageId { get; set; }

    public WebPageContent WebPage { get; set; }

    [MaxLength(64)]
    public string Slug { get; set; }

    public int Order { get; set; }

    [MaxLength(64)]
    public string Heading { get; set; }

    /// <summary>
    /// Any non-blank heading renders at level 2; a blank or null heading means the section has no
    /// heading line.
    /// </summary>
    [NotMapped, JsonIgnore]
    public uint HeadingLevel => string.IsNullOrWhiteSpace(Heading) ? 0u : 2u;

    [MaxLength(4000)]
    public string Body { get; set; }

    [OutputIgnore]
    public WebPageSectionFlags Flags { get; set; }

    /// <summary>
    /// Exposes Flags as a plain number: Playable | Video reads as 3, and setting 2 gives Video.
    /// </summary>
    [NotMapped]
    public uint FlagVal
    {
        get => (uint)Flags;
        set => Flags = (WebPageSectionFlags)value;
    }

    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(PreviewImageFile))]
    public string PreviewImageFileId { get; set; }

    public DataFile PreviewImageFile { get; set; }

    [ApiFormat]
    public Task<DataFile> GetPreviewImageFile() => ResolveLocalId<DataFile>(nameof(PreviewImageFile)).Optional();

    [NotMapped, OutputIgnore, JsonIgnore]
    public DataFileContent Image { get; set; }

    [MaxLength(128), ForeignKey(nameof(Diagram))]
    public string DiagramId { get; set; }

    public Diagram Diagram { get; set; }

    [ApiFormat]
    public Task<Diagram> GetDiagram() => ResolveLocalId<Diagram>(nameof(Diagram)).Optional();

    [ApiParent(nameof(WebPageAction.Section), null!, ApiDeleteBehavior.Cascade)]
    public List<WebPageAction> Actions { get; set; } = new();

    [ApiFormat]
    public Task<WebPageAction[]> GetActions()
        => ResolveArray<WebPageAction>(Id, nameof(Actions), nameof(WebPageAction.SectionId), q => q.SortAsc(a => a.Order));

    /// <summary>
    /// The slug "play-intro" gives the PlayId "intro", while WatchId and DownloadId stay null; a
    /// slug without the prefix gives null.
    /// </summary>
    [NotMapped, JsonIgnore]
    public string PlayId => GetSlugId(Slug, PlayPrefix);

    [NotMapped, JsonIgnore]
    public string WatchId => GetSlugId(Slug, WatchPrefix);

    [NotMapped, JsonIgnore]
    public string DownloadId => GetSlugId(Slug, DownloadPrefix);

    /// <summary>
    /// What an action section plays, shows or offers.
    /// </summary>
    [NotMapped, JsonIgnore]
    public string ContentId => PlayId ?? WatchId ?? DownloadId;

    /// <summary>
    /// A heading "Intro" with the body "Text" yields "## Intro\n\nText"; without a heading, only
    /// the body is returned.
    /// </summary>
    [NotMapped, JsonIgnore]
    public string Markdown => HeadingLevel > 0
        ? new string('#', (int)HeadingLevel) + " " + Heading + "\n\n" + Body
        : Body;

    /// <summary>
    /// A null slug is never an action section, and neither is "playlist", because the hyphen is
    /// part of each prefix.
    /// </summary>
    public static bool IsActionSection(string slug)
        => slug != null && (slug.StartsWith(PlayPrefix) || slug.StartsWith(WatchPrefix) || slug.StartsWith(DownloadPrefix));

    private static string GetSlugId(string slug, string prefix)
        => slug != null && slug.StartsWith(prefix) ? slug.Substring(prefix.Length) : null;

    public override string ToString() => $"<WebPageSection#{Id} {Heading} />";
}
