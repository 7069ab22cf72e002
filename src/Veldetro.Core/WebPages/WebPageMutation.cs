/*
 * Admin-only mutations that keep the page folders on disk and the stored WebPageContent records in
 * step. UpdateWebContent reads every folder into storage through the page seed. RewriteWebContent
 * writes stored page markdown back into the folders. GenerateScoreAssets saves a stub page under
 * "sheet-music/" for each public score that is due and stamps the score. Each runs inside Result
 * under its own name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.WebPages.Seed;

namespace Veldetro.Core.WebPages;

public class WebPageMutation : ZMutationBase
{
    public WebPageMutation(IZContext context) : base(context)
    {
    }

    /// <summary>Reads the web page folders again into the stored pages.</summary>
    [ApiAuthorize(ZPolicy.Admin)]
    public IZResult<List<WebPageContent>> UpdateWebContent() =>
        Result<List<WebPageContent>>(nameof(UpdateWebContent), async _ =>
        {
            // The count and the result are read from the seed's Models only after Run has been
            // awaited.
            await TuneLib.WebPageSeed.Run(Context);
            ZContexts.Information(Log, "[WEB] updated {count} pages", TuneLib.WebPageSeed.Models.Count);
            return TuneLib.WebPageSeed.Models;
        });

    /// <summary>Writes the stored article of a page (of every page when none is given) back to its folder.</summary>
    [ApiAuthorize(ZPolicy.Admin)]
    public IZResult<List<WebPageContent>> RewriteWebContent(string pageId) =>
        Result<List<WebPageContent>>(nameof(RewriteWebContent), async _ =>
        {
            // Trimming separators lets "/help/" find the id "help"; a null pageId stays null, so
            // the filter keeps every page.
            var path = pageId?.Trim(WebPageContent.PathSeparator);
            var pages = await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<WebPageContent>()
                .Filter(p => path == null || p.Id == path)
                .Fetch(p => p.Sections));
            var root = WebPageSeed.GetWebPageAssetDirForContext(Context);
            foreach (var page in pages)
            {
                // Ids are paths, so "sheet-music/a/b" becomes nested folders under the root;
                // CreateDirectory also makes any missing parents.
                var dir = Path.Combine(root, page.Id);
                Directory.CreateDirectory(dir);
                await File.WriteAllTextAsync(Path.Combine(dir, "_article.md"), page.Markdown);
            }
            ZContexts.Information(Log, "[WEB] rewrote {count} pages", pages.Count);
            return pages;
        }, pageId);

    /// <summary>Writes the sheet music page folder of each public score not generated within the days (all when 0); gives their paths.</summary>
    [ApiAuthorize(ZPolicy.Admin)]
    public IZResult<List<string>> GenerateScoreAssets(int maxAgeDays = 0) =>
        Result<List<string>>(nameof(GenerateScoreAssets), async _ =>
        {
            // maxAgeDays 7 puts the cutoff a week back; 0 or less uses DateTime.MaxValue, so every
            // score with a generation time qualifies.
            var before = maxAgeDays > 0 ? ZEnv.Now.AddDays(-maxAgeDays) : DateTime.MaxValue;
            // Loads only scores with no owning user and no deletion time that were never generated
            // or were generated before the cutoff.
            var scores = await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<Score>()
                .Filter(s => s.UserId == null && s.DeletedAt == null && (s.GeneratedAt == null || s.GeneratedAt < before)));
            var paths = new List<string>();
            foreach (var score in scores)
            {
                var page = new WebPageContentStub(Context, "sheet-music/" + score.GetFullSlug("/")).WithTitle(score.Title, score.Subtitle);
                // Each part shows its name, or its instrument when it has no name, giving for
                // example "Voice, Piano".
                var parts = string.Join(", ", score.Parts.Select(p => p.Name ?? p.Instrument.ToString()));
                page.WithSection(Context, "About").WithBody(score.About ?? $"Sheet music of {score.Title} ({parts}).");
                page.SavePage(Context);
                // Stamps the time that the cutoff above is compared against.
                score.GeneratedAt = ZEnv.Now;
                paths.Add(page.ItemId);
            }
            ZContexts.Information(Log, "[WEB] generated {count} score pages", paths.Count);
            return paths;
        }, maxAgeDays);
}
