/*
 * Persists a lesson: title, instrument, optional skill level, difficulty and popularity, a preview
 * page, a completion page, a cover image file and its steps. Its Id also serves as its slug. The
 * Get methods resolve linked rows on demand; the pages and the image use Optional, and GetSteps
 * sorts the steps by Order in ascending order.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Files;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.WebPages;
using ZCore.Data;

namespace Veldetro.Core.Lessons;

/// <summary>
/// A lesson: a web page to preview it, steps (each a web page, maybe with challenges to play or a quiz) and a page on completion.
/// </summary>
[Table("Lessons")]
public class Lesson : ModelId, IMightHaveCoverImageFile, ICardItem
{
    [MaxLength(128)]
    public string Title { get; set; }

    public InstrumentType InstrumentType { get; set; }

    public SkillLevel? SkillLevel { get; set; }

    public short? Difficulty { get; set; }

    public short? Popularity { get; set; }

    [NotMapped, JsonIgnore]
    public string Slug => Id;

    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(WebPageContent))]
    public string WebPageContentId { get; set; }

    public WebPageContent WebPageContent { get; set; }

    public Task<WebPageContent> GetWebPageContent() => ResolveLocalId<WebPageContent>(nameof(WebPageContent)).Optional();

    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(CompletePageContent))]
    public string CompletePageContentId { get; set; }

    public WebPageContent CompletePageContent { get; set; }

    public Task<WebPageContent> GetCompletePageContent() => ResolveLocalId<WebPageContent>(nameof(CompletePageContent)).Optional();

    /// <summary>
    /// Reads only the loaded WebPageContent, so it stays null until that page is fetched, even when
    /// WebPageContentId is set.
    /// </summary>
    [NotMapped, JsonIgnore]
    public string About => WebPageContent?.Preview;

    [MaxLength(DataFile.MaxFileNameLength), ForeignKey(nameof(CoverImageFile))]
    public string CoverImageFileId { get; set; }

    public DataFile CoverImageFile { get; set; }

    public Task<DataFile> GetCoverImageFile() => ResolveLocalId<DataFile>(nameof(CoverImageFile)).Optional();

    [NotMapped, JsonIgnore]
    public string CoverImagePath => CoverImageFile?.HostedPath;

    /// <summary>
    /// Joins host and path with one slash after trimming the host's trailing slashes. Host "h/" and
    /// path "p.png" give "h/p.png", a null host gives "/p.png", and no cover image gives null.
    /// </summary>
    public string GetCoverImageUrlForHost(string host)
        => CoverImagePath == null ? null : host?.TrimEnd('/') + "/" + CoverImagePath;

    /// <summary>
    /// This list carries no order of its own; GetSteps returns the steps sorted by Order.
    /// </summary>
    public List<LessonStep> Steps { get; set; } = new();

    public Task<LessonStep[]> GetSteps()
        => ResolveArray<LessonStep>(Id, nameof(Steps), nameof(LessonStep.LessonId), q => q.SortAsc(s => s.Order));

    /// <summary>
    /// Counts only the loaded Steps list, so a lesson whose steps were not fetched shows 0 steps.
    /// </summary>
    public override string ToString() => $"<Lesson#{Id} {Title} ({Steps.Count} steps) />";
}
