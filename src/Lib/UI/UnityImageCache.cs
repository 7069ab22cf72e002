/*
 * Downloads images by url and caches the pending task per url, so callers asking for the same url
 * during or after the load share one download; a failed download removes its entry so the next
 * call retries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using UnityEngine;
using UnityEngine.Networking;

namespace Lib.UI
{
    /// <summary>The images of the app's views, downloaded once a run.</summary>
    public static class UnityImageCache
    {
        private static readonly Dictionary<string, Task<Texture2D>> _textures = new();

        /// <summary>The image at the url (null for no url, or when it cannot be loaded).</summary>
        public static UniTask<Texture2D> GetTexture(IZContext context, string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return UniTask.FromResult<Texture2D>(null);
            lock (_textures)
            {
                // Stored as a Task rather than a UniTask because a UniTask may be awaited only
                // once, while the cached result is handed to many callers.
                if (!_textures.TryGetValue(url, out var task))
                    _textures[url] = task = Download(context, url).AsTask();
                return task.AsUniTask();
            }
        }

        private static async UniTask<Texture2D> Download(IZContext context, string url)
        {
            using var request = UnityWebRequest.Get(url);
            await request.SendWebRequest();
            if (request.result != UnityWebRequest.Result.Success)
            {
                ZContexts.Warning(context.Log, "[IMG] {url}: {error}", url, request.error);
                lock (_textures) _textures.Remove(url);
                return null;
            }

            // The 2x2 size is replaced, because LoadImage resizes the texture to the decoded
            // image.
            var texture = new Texture2D(2, 2);
            ImageConversion.LoadImage(texture, request.downloadHandler.data);
            return texture;
        }
    }
}
