/*
 * Adapts UniTask async sequences and tasks to the standard IAsyncEnumerable and ValueTask types,
 * so await foreach can consume them. Each MoveNextAsync and DisposeAsync wraps its UniTask in a
 * new value task source. That source takes the task's awaiter when it is built and forwards
 * status, continuations and results to it. Token 0 is always passed, and the sources ignore it.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Tasks.Sources;
using Cysharp.Threading.Tasks;

namespace Lib.UniTasks
{
    internal sealed class UniTaskAsyncEnumerableToAsyncEnumerable<T> : IAsyncEnumerable<T>
    {
        readonly IUniTaskAsyncEnumerable<T> source;

        sealed class Enumerator : IAsyncEnumerator<T>
        {
            readonly IUniTaskAsyncEnumerator<T> enumerator;

            public Enumerator(IUniTaskAsyncEnumerator<T> enumerator)
            {
                this.enumerator = enumerator;
            }

            public T Current => enumerator.Current;

            public ValueTask DisposeAsync()
            {
                return UniTaskAsyncEnumerableToAsyncEnumerable<T>.AsValueTask(enumerator.DisposeAsync());
            }

            public ValueTask<bool> MoveNextAsync()
            {
                // A new source per step means each returned ValueTask is backed by its own
                // awaiter.
                return new ValueTask<bool>(new UniTaskValueTaskSource<bool>(enumerator.MoveNextAsync()), 0);
            }
        }

        public static ValueTask AsValueTask(UniTask task)
        {
            return new ValueTask(new UniTaskValueTaskSource(task), 0);
        }

        public UniTaskAsyncEnumerableToAsyncEnumerable(IUniTaskAsyncEnumerable<T> source)
        {
            this.source = source;
        }

        public IAsyncEnumerator<T> GetAsyncEnumerator(CancellationToken cancellationToken = default)
        {
            // The cancellation token goes to the source enumerator; the wrapper adds no
            // cancellation of its own.
            return new Enumerator(source.GetAsyncEnumerator(cancellationToken));
        }
    }

    internal class UniTaskValueTaskSource : IValueTaskSource
    {
        readonly UniTask task;
        readonly UniTask.Awaiter awaiter;

        public UniTaskValueTaskSource(UniTask task)
        {
            this.task = task;
            this.awaiter = task.GetAwaiter();
        }

        /// <summary>
        /// The direct cast relies on UniTaskStatus and ValueTaskSourceStatus sharing the same
        /// numbering for Pending, Succeeded, Faulted and Canceled.
        /// </summary>
        public ValueTaskSourceStatus GetStatus(short token) => (ValueTaskSourceStatus)task.Status;

        /// <summary>
        /// The flags are ignored, so the continuation runs wherever the UniTask awaiter invokes it,
        /// with no captured context.
        /// </summary>
        public void OnCompleted(System.Action<object> continuation, object state, short token, ValueTaskSourceOnCompletedFlags flags)
            => awaiter.OnCompleted(() => continuation(state));

        public void GetResult(short token) => awaiter.GetResult();
    }

    internal class UniTaskValueTaskSource<T> : IValueTaskSource<T>
    {
        readonly UniTask<T> task;
        readonly UniTask<T>.Awaiter awaiter;

        public UniTaskValueTaskSource(UniTask<T> task)
        {
            this.task = task;
            this.awaiter = task.GetAwaiter();
        }

        public ValueTaskSourceStatus GetStatus(short token) => (ValueTaskSourceStatus)task.Status;

        /// <summary>
        /// As in the non-generic source, the flags are ignored and the state is passed back to the
        /// continuation unchanged.
        /// </summary>
        public void OnCompleted(System.Action<object> continuation, object state, short token, ValueTaskSourceOnCompletedFlags flags)
            => awaiter.OnCompleted(() => continuation(state));

        /// <summary>
        /// Faults and cancellation surface here, thrown by the awaiter's GetResult.
        /// </summary>
        public T GetResult(short token) => awaiter.GetResult();
    }
}
