// Stand-in for the IZ framework's error hook: the app acts on the ZException of a failed api call (e.g. by its reason).
using IZ.Core.Exceptions;

namespace IZ.Core.Contexts;

/// <summary>Implemented by an app that acts on api errors; the client hands it each one before the caller gets it.</summary>
public interface IHandleZExceptions {
  /// <summary>Acts on the error; true when it has been handled.</summary>
  bool HandleZException(ZException e);
}
