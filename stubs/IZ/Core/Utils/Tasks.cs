// Stand-in for the IZ framework's task helpers: waiting on a condition as a plain Task.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace IZ.Core.Utils;

public static class Tasks {
  /// <summary>Completes once the predicate holds (checked about once a frame).</summary>
  public static Task WaitUntil(Func<bool> predicate, CancellationToken cancel = default) => ZTask.WaitUntil(predicate, cancel).AsTask();
}
