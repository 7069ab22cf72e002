/*
 * Checks at startup whether the app's server answers and keeps the result in IsOnline, which stays
 * false until Startup completes.
 */
using System;
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using UnityEngine.Networking;

namespace Lib.Networking
{
    /// <summary>Whether the app reaches its server: checked at start.</summary>
    public class NetworkMonitor : LogicBase
    {
        public NetworkMonitor(TuneUnity context) : base(context)
        {
        }

        public bool IsOnline { get; private set; }

        public async UniTask Startup()
        {
            using var request = new UnityWebRequest(Context.App.Url) { downloadHandler = new DownloadHandlerBuffer() };
            await request.SendWebRequest();
            // A protocol error is an HTTP error status, so the server did answer; only connection
            // and processing failures count as offline.
            IsOnline = request.result is UnityWebRequest.Result.Success or UnityWebRequest.Result.ProtocolError;
            ZContexts.Information(Log, "[NET] {url} online={online} ({error})", Context.App.Url, IsOnline, request.error);
        }
    }
}
