// Stand-in for StrawberryShake's Response<T>: the body a transport received, or the exception that stopped it.
using System;

namespace StrawberryShake;

public sealed class Response<TBody> where TBody : class
{
    public Response(TBody body, Exception exception)
    {
        Body = body;
        Exception = exception;
    }

    public TBody Body { get; }
    public Exception Exception { get; }
}
