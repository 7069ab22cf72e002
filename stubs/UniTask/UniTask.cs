// Stand-in for UniTask (Cysharp.Threading.Tasks): awaitable tasks whose frame waits (Yield, Delay, WaitUntil...) resume
// on the Unity stand-in's PlayerLoop; continuations run where their task completes, as in UniTask.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace Cysharp.Threading.Tasks
{
    public enum UniTaskStatus
    {
        Pending,
        Succeeded,
        Faulted,
        Canceled
    }

    public enum PlayerLoopTiming
    {
        Update
    }

    public readonly struct AsyncUnit
    {
        public static readonly AsyncUnit Default = default;
    }

    [AsyncMethodBuilder(typeof(AsyncUniTaskMethodBuilder))]
    public readonly struct UniTask
    {
        private readonly IUniTaskSource _source;

        internal UniTask(IUniTaskSource source) => _source = source;

        public UniTaskStatus Status => _source?.Status ?? UniTaskStatus.Succeeded;

        public Awaiter GetAwaiter() => new(_source);

        public static UniTask CompletedTask => default;

        public static UniTask<T> FromResult<T>(T value) => new(value);

        public static UniTask FromException(Exception ex)
        {
            var p = new UniTaskCompletionSource();
            p.TrySetException(ex);
            return p.Task;
        }

        public static UniTask<T> FromException<T>(Exception ex)
        {
            var p = new UniTaskCompletionSource<T>();
            p.TrySetException(ex);
            return p.Task;
        }

        /// <summary>continues on the next frame of the player loop</summary>
        public static UniTask Yield(PlayerLoopTiming timing = PlayerLoopTiming.Update,
            CancellationToken cancellationToken = default) => OnFrames(() => true, cancellationToken);

        /// <summary>continues on the first frame at least this many milliseconds later</summary>
        public static UniTask Delay(int millisecondsDelay, bool ignoreTimeScale = false,
            PlayerLoopTiming delayTiming = PlayerLoopTiming.Update, CancellationToken cancellationToken = default) =>
            Delay(TimeSpan.FromMilliseconds(millisecondsDelay), ignoreTimeScale, delayTiming, cancellationToken);

        public static UniTask Delay(TimeSpan delayTimeSpan, bool ignoreTimeScale = false,
            PlayerLoopTiming delayTiming = PlayerLoopTiming.Update, CancellationToken cancellationToken = default)
        {
            // Delay always waits in real time here, whatever ignoreTimeScale says; UniTask's Delay
            // by default follows scaled game time unless ignoreTimeScale is true.
            var until = Time.realtimeSinceStartupAsDouble + delayTimeSpan.TotalSeconds;
            return OnFrames(() => Time.realtimeSinceStartupAsDouble >= until, cancellationToken);
        }

        /// <summary>continues on the first frame where the predicate holds (checked once a frame)</summary>
        public static UniTask WaitUntil(Func<bool> predicate, PlayerLoopTiming timing = PlayerLoopTiming.Update,
            CancellationToken cancellationToken = default) => OnFrames(predicate, cancellationToken);

        /// <summary>continues on the main thread: at once when already there, else on the next frame</summary>
        public static UniTask SwitchToMainThread(CancellationToken cancellationToken = default)
        {
            // The cancellation token is never checked here, whereas UniTask's main-thread switch
            // throws on a cancelled token.
            if (PlayerLoop.IsMainThread)
                return CompletedTask;
            var p = new UniTaskCompletionSource();
            PlayerLoop.Post(() => p.TrySetResult());
            return p.Task;
        }

        public static UniTask WhenAll(params UniTask[] tasks) => WhenAll((IEnumerable<UniTask>)tasks);

        public static UniTask WhenAll(IEnumerable<UniTask> tasks)
        {
            var list = tasks.ToList();
            var p = new UniTaskCompletionSource();
            var left = list.Count;
            if (left == 0)
                return CompletedTask;
            Exception error = null;
            foreach (var t in list)
            {
                var awaiter = t.GetAwaiter();
                awaiter.OnCompleted(() =>
                {
                    try
                    {
                        awaiter.GetResult();
                    }
                    catch (Exception e)
                    {
                        // Here the first failure is held until every task has ended; UniTask's
                        // WhenAll faults as soon as any one task throws.
                        error ??= e;
                    }

                    if (Interlocked.Decrement(ref left) == 0)
                    {
                        if (error != null)
                            p.TrySetException(error);
                        else
                            p.TrySetResult();
                    }
                });
            }

            return p.Task;
        }

        private static UniTask OnFrames(Func<bool> done, CancellationToken token)
        {
            var p = new UniTaskCompletionSource();
            PlayerLoop.AddFrameAction(() =>
            {
                if (token.IsCancellationRequested)
                    return !p.TrySetCanceled(token);
                try
                {
                    if (!done())
                        return true;
                    p.TrySetResult();
                }
                catch (Exception e)
                {
                    p.TrySetException(e);
                }

                return false;
            });
            return p.Task;
        }

        public readonly struct Awaiter : ICriticalNotifyCompletion
        {
            private readonly IUniTaskSource _source;

            internal Awaiter(IUniTaskSource source) => _source = source;

            public bool IsCompleted => _source == null || _source.Status != UniTaskStatus.Pending;

            public void GetResult() => _source?.GetResult();

            public void OnCompleted(Action continuation)
            {
                if (_source == null)
                    continuation();
                else
                    _source.OnCompleted(continuation);
            }

            public void UnsafeOnCompleted(Action continuation) => OnCompleted(continuation);
        }
    }

    [AsyncMethodBuilder(typeof(AsyncUniTaskMethodBuilder<>))]
    public readonly struct UniTask<T>
    {
        private readonly IUniTaskSource<T> _source;
        private readonly T _result;

        public UniTask(T result)
        {
            _source = null;
            _result = result;
        }

        internal UniTask(IUniTaskSource<T> source)
        {
            _source = source;
            _result = default;
        }

        public UniTaskStatus Status => _source?.Status ?? UniTaskStatus.Succeeded;

        public Awaiter GetAwaiter() => new(this);

        /// <summary>the same task without its result</summary>
        public UniTask AsUniTask() => _source == null ? UniTask.CompletedTask : new UniTask(_source);

        public static implicit operator UniTask(UniTask<T> task) => task.AsUniTask();

        public readonly struct Awaiter : ICriticalNotifyCompletion
        {
            private readonly UniTask<T> _task;

            internal Awaiter(UniTask<T> task) => _task = task;

            public bool IsCompleted => _task._source == null || _task._source.Status != UniTaskStatus.Pending;

            public T GetResult() => _task._source == null ? _task._result : _task._source.GetResult();

            public void OnCompleted(Action continuation)
            {
                if (_task._source == null)
                    continuation();
                else
                    _task._source.OnCompleted(continuation);
            }

            public void UnsafeOnCompleted(Action continuation) => OnCompleted(continuation);
        }
    }

    internal interface IUniTaskSource
    {
        UniTaskStatus Status { get; }
        void OnCompleted(Action continuation);
        void GetResult();
    }

    internal interface IUniTaskSource<out T> : IUniTaskSource
    {
        new T GetResult();
    }

    /// <summary>a task completed by hand; its continuations run on the thread that completes it</summary>
    public class UniTaskCompletionSource<T> : IUniTaskSource<T>
    {
        private readonly object _lock = new();
        private List<Action> _continuations = new();
        private T _result;
        private Exception _error;

        public UniTaskStatus Status { get; private set; }

        public UniTask<T> Task => new(this);

        public bool TrySetResult(T result) => Complete(UniTaskStatus.Succeeded, result, null);

        public bool TrySetException(Exception exception) => Complete(UniTaskStatus.Faulted, default, exception);

        public bool TrySetCanceled(CancellationToken cancellationToken = default) =>
            Complete(UniTaskStatus.Canceled, default, new OperationCanceledException(cancellationToken));

        private bool Complete(UniTaskStatus status, T result, Exception error)
        {
            List<Action> continuations;
            lock (_lock)
            {
                if (Status != UniTaskStatus.Pending)
                    return false;
                _result = result;
                _error = error;
                Status = status;
                continuations = _continuations;
                _continuations = null;
            }

            foreach (var c in continuations)
                c();
            return true;
        }

        public void OnCompleted(Action continuation)
        {
            lock (_lock)
            {
                if (Status == UniTaskStatus.Pending)
                {
                    _continuations.Add(continuation);
                    return;
                }
            }

            continuation();
        }

        public T GetResult()
        {
            switch (Status)
            {
                case UniTaskStatus.Succeeded:
                    return _result;
                case UniTaskStatus.Pending:
                    throw new InvalidOperationException("The task has not completed yet");
                default:
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(_error).Throw();
                    return default;
            }
        }

        void IUniTaskSource.GetResult() => GetResult();
    }

    public class UniTaskCompletionSource : UniTaskCompletionSource<AsyncUnit>
    {
        public new UniTask Task => new(this);

        public bool TrySetResult() => TrySetResult(AsyncUnit.Default);
    }

    public static class UniTaskScheduler
    {
        /// <summary>an exception of a forgotten task goes to the Unity console (cancellations are dropped)</summary>
        internal static void Publish(Exception e)
        {
            if (e is not OperationCanceledException)
                Debug.LogException(e);
        }
    }
}
