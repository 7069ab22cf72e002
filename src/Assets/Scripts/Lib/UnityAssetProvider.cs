/*
 * Supplies asset bytes to the core asset system from Unity: named resources come from TextAssets
 * loaded through Resources, and URLs are downloaded with UnityWebRequest into a memory buffer.
 */
using Cysharp.Threading.Tasks;
using IZ.Core.Assets;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using UnityEngine;
using UnityEngine.Networking;

namespace Lib
{
    public class UnityAssetProvider : BaseAssetProvider
    {
        public override string Name => "UnityAssets";
        public override string ResourceDirectory => "";

        public override byte[] GetResourceContents(string name)
        {
            ZContexts.Debug(Log, "[RESOURCE] load {name}", name);
            var text = Resources.Load<TextAsset>(name);
            // A missing resource is logged and yields null instead of throwing, so callers must
            // handle a null array.
            if (text == null)
            {
                ZContexts.Warning(Log, "[RESOURCE] missing {name}", name);
            }
            return text != null ? text.bytes : null;
        }
        
        protected override async ZTask<byte[]> GetUrl(string url)
        {
            var www = new UnityWebRequest(url) { downloadHandler = new DownloadHandlerBuffer() };
            var www2 = await www.SendWebRequest().ToUniTask();
            // Any non-success result becomes a SystemException carrying Unity's error text, so a
            // failed download reaches the awaiting caller as an exception.
            if (www2.result != UnityWebRequest.Result.Success)
            {
                throw new System.SystemException(www2.error);
            }
            return www2.downloadHandler.data;
        }
    }
}
