/*
 * Handles a signed-in user's MusicXML scores: uploading, re-importing and deleting them.
 * ScoreUpload reads the upload into memory, stores it as the user's DataFile and passes it to
 * Import. ScoreImport loads an already stored file, checks ownership and also passes it to Import.
 * Import parses the XML into a new score, attaches it to a new or named song, and retires the
 * user's earlier scores from the same file by marking them deleted and pointing them at the new
 * one. ScoreDelete removes one score, and its song too when nothing else uses it.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Exceptions;
using Veldetro.Core.Files;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Users;
using Veldetro.Core.Xml.MusicXml;

namespace Veldetro.Core.Songs;

public class SongsMutation : ZMutationBase
{
    public SongsMutation(IZContext context) : base(context)
    {
    }

    /// <summary>Stores an uploaded MusicXML file as the user's file and imports it into a score the user owns.</summary>
    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<SongImport> ScoreUpload(IFileUpload file, ScoreUploadArgs args = null) =>
        Result<SongImport>(nameof(ScoreUpload), async _ =>
        {
            var user = await LoadCurrentUser();
            // The whole upload is buffered so its bytes can be handed to DataFile.UserUpload and
            // its size logged.
            using var ms = new MemoryStream();
            await using (var stream = file.OpenReadStream()) await stream.CopyToAsync(ms);
            // Backslashes become slashes so Path.GetFileName drops any directory part of a client
            // path on any OS, e.g. "C:\\scores\\a.xml" gives "a.xml".
            var fileName = Path.GetFileName(file.Name.Replace('\\', '/'));
            var dataFile = await DataFile.UserUpload(user, fileName, ms.ToArray());
            dataFile.User = user;
            dataFile.UserId = user.Id;
            ZContexts.Information(Log, "[UPLOAD] {file} ({size} bytes) by {user}", dataFile.Id, ms.Length, user);
            return await Import(user, dataFile, args);
        }, file, args);

    /// <summary>Imports a stored MusicXML file again; the scores it made before are replaced by the new one.</summary>
    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<SongImport> ScoreImport(string sourceId) =>
        Result<SongImport>(nameof(ScoreImport), async _ =>
        {
            var user = await LoadCurrentUser();
            var file = await DataModelLoader.LoadDataModelAsync(
                DataModelLoader.QueryForId<DataFile>(Context, sourceId).FetchCurrentVersion(), $"Missing file {sourceId}");
            file.EnsureOwnership(Context.CurrentIdentity);
            return await Import(user, file, null);
        }, sourceId);

    [ApiAuthorize(ZPolicy.VirtualUser)]
    public IZResult<Score> ScoreDelete(string scoreId) =>
        Result<Score>(nameof(ScoreDelete), async _ =>
        {
            var score = await DataModelLoader.LoadDataModelAsync(DataModelLoader.QueryForId<Score>(Context, scoreId)
                .Fetch(s => s.Song), $"Missing Score {scoreId}");
            // Only the score's owner or an identity with at least the Admin role may delete it.
            if (score.UserId != ZContexts.CurrentUserId(Context) && Context.CurrentIdentity.Role < ZUserRole.Admin)
                throw new ZUnauthorizedException($"{score} does not belong to {ZContexts.CurrentUserId(Context)}", Context);
            await Context.Data.RemoveAsync(score);
            if (score.Song != null)
            {
                var songId = score.SongId;
                // The query excludes scoreId itself, so the count of other scores does not depend
                // on the removal above.
                var others = await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<Score>()
                    .Filter(s => s.SongId == songId && s.Id != scoreId));
                score.Song.Scores.Remove(score);
                // The song goes only when no other score refers to it and its owner is the score's
                // owner; a song with another or null UserId is kept.
                if (!others.Any() && score.Song.UserId == score.UserId) await Context.Data.RemoveAsync(score.Song);
            }
            ZContexts.Information(Log, "[SCORE] deleted {score}", score);
            return score;
        }, scoreId);

    /// <summary>
    /// With no signed-in user the throw happens before any load is attempted.
    /// </summary>
    private Task<TuneUser> LoadCurrentUser()
        => DataModelLoader.LoadRequiredModelId<TuneUser>(Context, ZContexts.CurrentUserId(Context)
            ?? throw new ZUnauthorizedException("Sign in to upload scores", Context));

    /// <summary>Imports the file into a new score (and song) of the user; older scores of the file (or the one the arguments name) point to it.</summary>
    private async Task<SongImport> Import(TuneUser user, DataFile file, ScoreUploadArgs args)
    {
        // Without an explicit title, the file id minus its extension serves as the default title.
        var import = MusicXmlSongs.ScoreFromMusicXml(Context, file.Contents,
            new SheetMusicReadingOptions { DefaultTitle = args?.Title ?? Path.GetFileNameWithoutExtension(file.Id) });
        var score = import.Score;
        if (!string.IsNullOrWhiteSpace(args?.Title))
        {
            score.Title = args.Title;
            score.UpdateSlug();
        }
        score.User = user;
        score.UserId = user.Id;
        score.File = file;
        score.FileId = file.Id;
        if (args != null) score.License = args.License;

        // A named song must exist; one owned by another user is refused unless the caller is an
        // admin, while one with a null UserId is accepted.
        var song = args?.SongId == null ? null : await DataModelLoader.LoadRequiredModelId<Song>(Context, args.SongId);
        if (song?.UserId != null && song.UserId != user.Id && Context.CurrentIdentity.Role < ZUserRole.Admin)
            throw new ZUnauthorizedException($"{song} does not belong to {user.Id}", Context);
        // With no song named, a new one is created that takes the score's id, title and license.
        song ??= new Song
        {
            Context = Context, Id = score.Id, Title = score.Title, License = score.License, User = user, UserId = user.Id, CreatedAt = ZEnv.Now,
        };
        score.Song = song;
        score.SongId = song.Id;
        song.Scores.Add(score);

        // Plain values are copied into locals for the query filter below.
        var uid = user.Id;
        var fileId = file.Id;
        var replacedId = args?.ScoreId;
        // Selects the user's live scores from the same file, or the one args.ScoreId names,
        // excluding the new score; each is soft-deleted and linked to it as LatestVersion.
        var replaced = await DataModelLoader.LoadDataModelsAsync(Context.QueryFor<Score>()
            .Filter(s => s.UserId == uid && s.DeletedAt == null && (s.FileId == fileId || s.Id == replacedId) && s.Id != score.Id));
        foreach (var old in replaced)
        {
            old.LatestVersion = score;
            old.LatestVersionId = score.Id;
            old.DeletedAt = ZEnv.Now;
        }

        await Context.Data.AddAsync(song);
        ZContexts.Information(Log, "[SCORE] imported {score} from {file} for {user} ({errors} errors, {warnings} warnings)",
            score, file.Id, user, import.Errors.Count, import.Warnings.Count);
        return new SongImport { Context = Context, Song = song, Scores = { import } };
    }
}
