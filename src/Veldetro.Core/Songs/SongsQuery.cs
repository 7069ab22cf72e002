/*
 * Read-only API for finding songs and scores. The searches show only rows that are not deleted and
 * are either public (null UserId) or the current user's. FindScores applies the text, instrument,
 * genre and classification filters. SearchScores returns its result directly, and SearchSongs uses
 * it to pick up the songs of matching scores. Single-score lookups go by id or by slug.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Args;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Sounds;

namespace Veldetro.Core.Songs;

public class SongsQuery : ZQueryBase
{
    public SongsQuery(IZContext context) : base(context)
    {
    }

    public IZResult<List<Song>> SearchSongs(SearchSongsArgs searchArgs) =>
        Result<List<Song>>(nameof(SearchSongs), async _ =>
        {
            var scores = await FindScores(searchArgs);
            var songIds = scores.Select(s => s.SongId).Where(id => id != null).ToHashSet();
            var words = searchArgs?.Query?.Trim().ToLowerInvariant();
            // Genres are OR-ed into one bit mask, and 0 means no genre filter; a song passes when
            // it shares any bit with the mask.
            var genres = (searchArgs?.Genres ?? new List<MusicGenre>()).Aggregate(0ul, (g, x) => g | (ulong)x);
            var classes = searchArgs?.Classifications ?? new List<SongClassification>();
            var uid = ZContexts.CurrentUserId(Context);
            // Because && binds tighter than ||, a song matches if one of its scores matched
            // FindScores, or if its title, genre and classification all match.
            return await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<Song>()
                .Filter(s => s.DeletedAt == null && (s.UserId == null || s.UserId == uid))
                .Filter(s => songIds.Contains(s.Id) || (string.IsNullOrEmpty(words) || s.Title.ToLower().Contains(words))
                    && (genres == 0 || (s.GenreVal & genres) != 0) && (!classes.Any() || classes.Contains(s.Classification)))
                .OrderBy(s => s.Title));
        }, searchArgs);

    public IZResult<List<Score>> SearchScores(SearchSongsArgs searchArgs) =>
        Result<List<Score>>(nameof(SearchScores), _ => FindScores(searchArgs), searchArgs);

    /// <summary>
    /// Filters only on the id and DeletedAt.
    /// </summary>
    public IZResult<Score> GetScore(string id) =>
        Result<Score>(nameof(GetScore), _ => DataModelLoader.LoadDataModelAsync(Context.QueryFor<Score>()
            .Filter(s => s.Id == id && s.DeletedAt == null), $"Missing Score {id}"), id);

    /// <summary>
    /// A null artistSlug matches a score by any artist.
    /// </summary>
    public IZResult<Score> GetSheetMusic(string artistSlug, string scoreSlug) =>
        Result<Score>(nameof(GetSheetMusic), _ => DataModelLoader.LoadDataModelAsync(Context.QueryFor<Score>()
            .Filter(s => s.Slug == scoreSlug && (artistSlug == null || s.ArtistSlug == artistSlug) && s.DeletedAt == null),
            $"Missing sheet music {artistSlug}/{scoreSlug}"), artistSlug, scoreSlug);

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<List<Score>> MyScores() =>
        Result<List<Score>>(nameof(MyScores), _ =>
        {
            var uid = ZContexts.CurrentUserId(Context);
            return DataModelLoader.LoadDataModelsAsync(Context.QueryFor<Score>()
                .Filter(s => s.UserId == uid && s.DeletedAt == null)
                .OrderByDescending(s => s.CreatedAt));
        });

    /// <summary>The public scores and the user's own whose title, subtitle or artist has the words, of the instruments, genres and kinds asked for.</summary>
    private Task<List<Score>> FindScores(SearchSongsArgs args)
    {
        // The query is lowercased for comparison against lowercased title and subtitle text.
        var words = args?.Query?.Trim().ToLowerInvariant();
        var instruments = args?.Instruments ?? new List<InstrumentType>();
        var genres = (args?.Genres ?? new List<MusicGenre>()).Aggregate(0ul, (g, x) => g | (ulong)x);
        var classes = args?.Classifications ?? new List<SongClassification>();
        var uid = ZContexts.CurrentUserId(Context);
        return DataModelLoader.LoadDataModelsAsync(Context.QueryFor<Score>()
            .Filter(s => s.DeletedAt == null && (s.UserId == null || s.UserId == uid))
            .Filter(s => string.IsNullOrEmpty(words) || (s.Title ?? "").ToLower().Contains(words)
                || (s.Subtitle ?? "").ToLower().Contains(words) || (s.ArtistSlug ?? "").Contains(words.Replace(' ', '-')))
            .Filter(s => !instruments.Any() || s.Parts.Any(p => instruments.Contains(p.Instrument)))
            .Filter(s => genres == 0 || (s.GenreVal & genres) != 0)
            .Filter(s => !classes.Any() || classes.Contains(s.Classification))
            .OrderBy(s => s.Title));
    }
}
