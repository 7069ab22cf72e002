using System;
using IZ.Core.Contexts;
using IZ.Core.Sockets;

namespace Lib.Networking.WebSockets
{
    /// <summary>The web sockets the framework makes in the app (see ZQueries.SetSocketBuilder): one to a url.</summary>
    public class UnityWebSocket : LogicBase, IZWebSocket
    {
        private UnityWebSocket(IZContext context, string url) : base(context)
        {
            Url = new Uri(url);
        }

        public Uri Url { get; }

        public static IZWebSocket Create(IZContext context, string url) => new UnityWebSocket(context, url);
    }
}
