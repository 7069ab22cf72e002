// Stand-in for the IZ framework's task type: an awaitable over System.Threading.Tasks with its own async method builder (UniTask converts to it).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;

namespace IZ.Core.Utils;

[AsyncMethodBuilder(typeof(ZTaskMethodBuilder))]
public readonly struct ZTask {
  private readonly Task _task;

  public ZTask(Task task) {
    _task = task;
  }

  public Task AsTask() => _task ?? Task.CompletedTask;

  public static ZTask CompletedTask => default;

  public static ZTask<T> FromResult<T>(T value) => new(Task.FromResult(value));

  public static ZTask Delay(int milliseconds, CancellationToken cancel = default) => new(Task.Delay(milliseconds, cancel));

  /// <summary>Completes once the predicate holds (checked about once a frame).</summary>
  public static ZTask WaitUntil(Func<bool> predicate, CancellationToken cancel = default) {
    if (predicate()) return CompletedTask;
    return new ZTask(Poll(predicate, cancel));
  }

  private static async Task Poll(Func<bool> predicate, CancellationToken cancel) {
    while (!predicate()) {
      cancel.ThrowIfCancellationRequested();
      await Task.Delay(10, cancel);
    }
  }

  public static YieldAwaitable Yield() => Task.Yield();

  public static ZTask WhenAll(IEnumerable<ZTask> tasks) => new(Task.WhenAll(tasks.Select(t => t.AsTask())));

  /// <summary>Lets the task run on without awaiting it; a failure is logged.</summary>
  public void Forget() => ZTaskLog.Observe(_task);

  public TaskAwaiter GetAwaiter() => AsTask().GetAwaiter();

  public static implicit operator ZTask(Task task) => new(task);

  /// <summary>A client's UniTask as a ZTask (e.g. in the startup task lists).</summary>
  public static implicit operator ZTask(UniTask task) => new(task.AsTask());

  public UniTask ToUniTask() => AsTask().AsUniTask();
}

[AsyncMethodBuilder(typeof(ZTaskMethodBuilder<>))]
public readonly struct ZTask<T> {
  private readonly Task<T> _task;

  public ZTask(Task<T> task) {
    _task = task;
  }

  public Task<T> AsTask() => _task ?? Task.FromResult(default(T));

  public static ZTask<T> FromResult(T value) => new(Task.FromResult(value));

  public void Forget() => ZTaskLog.Observe(_task);

  public TaskAwaiter<T> GetAwaiter() => AsTask().GetAwaiter();

  public static implicit operator ZTask(ZTask<T> task) => new(task.AsTask());
}

internal static class ZTaskLog {
  public static void Observe(Task task) {
    task?.ContinueWith(t => ZEnv.Log.Error(t.Exception?.GetBaseException(), "[TASK] forgotten task failed: {msg}",
      t.Exception?.GetBaseException().Message), TaskContinuationOptions.OnlyOnFaulted);
  }
}

public struct ZTaskMethodBuilder {
  private AsyncTaskMethodBuilder _builder;

  public static ZTaskMethodBuilder Create() => new() { _builder = AsyncTaskMethodBuilder.Create() };

  public ZTask Task => new(_builder.Task);

  public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
    => _builder.Start(ref stateMachine);

  public void SetStateMachine(IAsyncStateMachine stateMachine) => _builder.SetStateMachine(stateMachine);

  public void SetResult() => _builder.SetResult();

  public void SetException(Exception exception) => _builder.SetException(exception);

  public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
    where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
    => _builder.AwaitOnCompleted(ref awaiter, ref stateMachine);

  public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
    where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
    => _builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
}

public struct ZTaskMethodBuilder<T> {
  private AsyncTaskMethodBuilder<T> _builder;

  public static ZTaskMethodBuilder<T> Create() => new() { _builder = AsyncTaskMethodBuilder<T>.Create() };

  public ZTask<T> Task => new(_builder.Task);

  public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine
    => _builder.Start(ref stateMachine);

  public void SetStateMachine(IAsyncStateMachine stateMachine) => _builder.SetStateMachine(stateMachine);

  public void SetResult(T result) => _builder.SetResult(result);

  public void SetException(Exception exception) => _builder.SetException(exception);

  public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
    where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
    => _builder.AwaitOnCompleted(ref awaiter, ref stateMachine);

  public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
    where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine
    => _builder.AwaitUnsafeOnCompleted(ref awaiter, ref stateMachine);
}
