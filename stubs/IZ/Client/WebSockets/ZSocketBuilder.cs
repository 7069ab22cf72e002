// Stand-in for the IZ client's web socket hook: how the platform makes the framework's web sockets.
using IZ.Core.Contexts;
using IZ.Core.Sockets;

namespace IZ.Client.WebSockets;

/// <summary>Makes the platform's web socket to the url.</summary>
public delegate IZWebSocket ZSocketBuilder(IZContext context, string url);
