// Stand-in for UniTask's async method builders: `async UniTask` methods run synchronously until their first pending await.
using System;
using System.Runtime.CompilerServices;

namespace Cysharp.Threading.Tasks
{
    internal interface IStateMachineRunner
    {
        Action MoveNext { get; }
    }

    internal sealed class StateMachineRunner<TStateMachine> : IStateMachineRunner
        where TStateMachine : IAsyncStateMachine
    {
        public TStateMachine StateMachine;

        public StateMachineRunner() => MoveNext = () => StateMachine.MoveNext();

        public Action MoveNext { get; }
    }

    public struct AsyncUniTaskMethodBuilder
    {
        private AsyncUniTaskMethodBuilder<AsyncUnit> _inner;

        public static AsyncUniTaskMethodBuilder Create() => default;

        public UniTask Task => _inner.Task;

        public void SetResult() => _inner.SetResult(AsyncUnit.Default);

        public void SetException(Exception exception) => _inner.SetException(exception);

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine =>
            stateMachine.MoveNext();

        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine =>
            _inner.AwaitOnCompleted(ref awaiter, ref stateMachine);

        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine =>
            _inner.AwaitOnCompleted(ref awaiter, ref stateMachine);

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }

    public struct AsyncUniTaskMethodBuilder<T>
    {
        private UniTaskCompletionSource<T> _promise;
        private IStateMachineRunner _runner;
        private Exception _exception;
        private T _result;

        public static AsyncUniTaskMethodBuilder<T> Create() => default;

        /// <summary>the task: done already when the method finished without waiting</summary>
        public UniTask<T> Task
        {
            get
            {
                if (_promise != null)
                    return _promise.Task;
                return _exception != null ? UniTask.FromException<T>(_exception) : new UniTask<T>(_result);
            }
        }

        public void SetResult(T result)
        {
            if (_promise == null)
                _result = result;
            else
                _promise.TrySetResult(result);
        }

        public void SetException(Exception exception)
        {
            if (_promise == null)
                _exception = exception;
            else if (exception is OperationCanceledException oce)
                _promise.TrySetCanceled(oce.CancellationToken);
            else
                _promise.TrySetException(exception);
        }

        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : IAsyncStateMachine =>
            stateMachine.MoveNext();

        /// <summary>
        /// Allocates a new runner and completion source for each async call that suspends; UniTask
        /// takes its runners from a pool, so its async-method tasks may be awaited only once.
        /// </summary>
        public void AwaitOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : INotifyCompletion where TStateMachine : IAsyncStateMachine
        {
            if (_runner == null)
            {
                // the promise and the runner are set before the state machine (holding this builder) is copied into the runner
                _promise ??= new UniTaskCompletionSource<T>();
                var runner = new StateMachineRunner<TStateMachine>();
                _runner = runner;
                runner.StateMachine = stateMachine;
            }

            awaiter.OnCompleted(_runner.MoveNext);
        }

        /// <summary>
        /// Routes to OnCompleted, as does the non-generic builder's unsafe variant; UniTask's
        /// builders call UnsafeOnCompleted here, so with a Task awaiter this stub flows the
        /// ExecutionContext where UniTask does not.
        /// </summary>
        public void AwaitUnsafeOnCompleted<TAwaiter, TStateMachine>(ref TAwaiter awaiter, ref TStateMachine stateMachine)
            where TAwaiter : ICriticalNotifyCompletion where TStateMachine : IAsyncStateMachine =>
            AwaitOnCompleted(ref awaiter, ref stateMachine);

        public void SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }
}
