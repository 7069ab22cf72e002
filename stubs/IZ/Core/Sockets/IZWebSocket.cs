// Stand-in for the IZ framework's web socket: the connection a client platform makes for the framework (subscriptions, peers).
using System;

namespace IZ.Core.Sockets;

public interface IZWebSocket : IDisposable { }
