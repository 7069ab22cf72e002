/*
 * Looks up one stored page by its path id and fetches its sections along with each section's
 * actions.
 */
using IZ.Core.Api;
using IZ.Core.Contexts;
using IZ.Core.Data;

namespace Veldetro.Core.WebPages;

public class WebPageQuery : ZQueryBase
{
    public WebPageQuery(IZContext context) : base(context)
    {
    }

    /// <summary>A page by its id, which is its path ("help", "/sheet-music/artist/title").</summary>
    public IZResult<WebPageContent> GetWebPage(string id) =>
        Result<WebPageContent>(nameof(GetWebPage), _ =>
        {
            // Whitespace is trimmed first and then separators, so " /help/ " finds "help"; a page
            // that is not found yields the "Missing web page" message.
            var path = id?.Trim().Trim(WebPageContent.PathSeparator);
            return DataModelLoader.LoadDataModelAsync(Context.QueryFor<WebPageContent>()
                .Filter(p => p.Id == path)
                .Fetch(p => p.Sections)
                .ThenFetch(s => s.Actions), $"Missing web page {id}");
        }, id);
}
