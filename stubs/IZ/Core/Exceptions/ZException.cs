// Stand-in for the IZ framework's exceptions: each carries the context (and so the log) it was raised in.
using System;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;

namespace IZ.Core.Exceptions;

public class ZException : Exception, IHaveContext, IHaveLogger {
  public IZContext Context { get; }

  public IZLogger Log => Context?.Log ?? ZEnv.Log;

  /// <summary>Machine-readable reason, sent to clients as the error's extensions.reason.</summary>
  public string Reason { get; init; }

  public ZException(IZContext context, string message, Exception innerException = null) : base(message, innerException) {
    Context = context;
  }
}

/// <summary>A fault of the program itself (a state that should not happen).</summary>
public class InternalZException : ZException {
  public InternalZException(IZContext context, string message, Exception innerException = null) : base(context, message, innerException) { }
}

/// <summary>A requested object does not exist.</summary>
public class NotFoundZException : ZException {
  public NotFoundZException(IZContext context, string message, Exception innerException = null) : base(context, message, innerException) {
    Reason = "NotFound";
  }
}

/// <summary>The identity may not do what it asked for.</summary>
public class ZUnauthorizedException : ZException {
  public ZUnauthorizedException(string message, IZContext context = null) : base(context, message) {
    Reason = "Unauthorized";
  }
}

/// <summary>An error that came back from (or on the way to) a remote api.</summary>
public class RemoteZException : ZException {
  public string ResponseBody { get; private set; }

  public RemoteZException(IZContext context, string message, Exception innerException = null) : base(context, message, innerException) { }

  public RemoteZException WithResponseBody(string body) {
    ResponseBody = body;
    return this;
  }
}
