using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Contexts;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Xml.MusicXml;

namespace Veldetro.Core.Xml
{
    /// <summary>The scores of an account's MusicXML files, imported once and kept until a file changes.</summary>
    public static class UserScoreCache
    {
        private static readonly ConcurrentDictionary<string, (DateTime ModifiedAt, Score Score)> Cache = new();

        /// <summary>
        /// Imports the MusicXML files (.xml, .musicxml) of the account's folder (by default "scores/&lt;account&gt;" in
        /// the user's storage folder); a file that fails to import is logged and skipped.
        /// </summary>
        public static async Task<Score[]> CacheUserScores(this IZContext context, string account, string dir = null)
        {
            dir ??= Path.Combine(context.App.Storage.UserDir, "scores", account);
            if (!Directory.Exists(dir))
                return Array.Empty<Score>();
            var scores = new List<Score>();
            foreach (var path in Directory.EnumerateFiles(dir).Where(IsMusicXml).OrderBy(p => p))
            {
                var modifiedAt = File.GetLastWriteTimeUtc(path);
                var key = account + "|" + Path.GetFullPath(path);
                if (!Cache.TryGetValue(key, out var cached) || cached.ModifiedAt != modifiedAt)
                {
                    try
                    {
                        cached = (modifiedAt, (await MusicXmlSongs.ScoreFromMusicXmlFile(context, path)).Score);
                    }
                    catch (Exception e)
                    {
                        ZContexts.Warning(context.Log, e, "[XML] unable to import {path}", path);
                        continue;
                    }
                    Cache[key] = cached;
                }
                scores.Add(cached.Score);
            }
            ZContexts.Information(context.Log, "[XML] {count} score(s) for account {account} in {dir}", scores.Count, account, dir);
            return scores.ToArray();
        }

        private static bool IsMusicXml(string path)
            => Path.GetExtension(path).ToLowerInvariant() is ".xml" or ".musicxml";
    }
}
