using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Json;
using IZ.Core.Utils;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Synths;
using Veldetro.Core.WebPages;

namespace Veldetro.Client;

/// <summary>
/// What a client keeps of the server's data: the public synths on disk, and the web pages and sheet music it loaded.
/// </summary>
public class TuneClientCache : LogicBase, IZClientCache
{
    private const string PublicSynthsFile = "public-synths.json";

    private readonly ConcurrentDictionary<string, ZTask<WebPageContent>> _webPages = new();
    private readonly ConcurrentDictionary<string, ZTask<Score>> _sheetMusic = new();

    public TuneClientCache(IZContext context) : base(context)
    {
    }

    /// <summary>The folder the cache is kept in (none: nothing is kept on disk).</summary>
    public virtual string DiskPath => null;

    /// <summary>The public synths, as last loaded from the server.</summary>
    public List<InstrumentSynthesizer> PublicSynths
    {
        get
        {
            var path = DiskPath == null ? null : Path.Combine(DiskPath, PublicSynthsFile);
            return path == null || !File.Exists(path)
                ? null
                : ZJson.DeserializeObject<List<InstrumentSynthesizer>>(Context, File.ReadAllText(path));
        }
        set
        {
            if (DiskPath == null) return;
            Directory.CreateDirectory(DiskPath);
            File.WriteAllText(Path.Combine(DiskPath, PublicSynthsFile), ZJson.SerializeObject(value));
        }
    }

    public ZTask<WebPageContent> LoadWebPage(string id)
        => Cached(_webPages, id, () => ZContexts.BeginRequest<WebPageQuery>(Context).GetWebPage(id).Execute(ApiFormat.Full));

    public ZTask<Score> LoadSheetMusic(string artistSlug, string scoreSlug)
        => Cached(_sheetMusic, artistSlug + "/" + scoreSlug,
            () => ZContexts.BeginRequest<SongsQuery>(Context).GetSheetMusic(artistSlug, scoreSlug).Execute(ApiFormat.Score));

    /// <summary>The key's load, made once and shared; a failed one is forgotten, so the next call loads again.</summary>
    private static async ZTask<T> Cached<T>(ConcurrentDictionary<string, ZTask<T>> cache, string key, Func<ZTask<T>> load)
    {
        var task = cache.GetOrAdd(key, _ => load());
        try
        {
            return await task;
        }
        catch
        {
            cache.TryRemove(key, out _);
            throw;
        }
    }
}
