// Stand-in for UniTask's async enumerables: a producer writes values that a consumer takes one MoveNextAsync at a time.
using System;
using System.Threading;
using Cysharp.Threading.Tasks.Linq;

namespace Cysharp.Threading.Tasks
{
    public interface IUniTaskAsyncDisposable
    {
        UniTask DisposeAsync();
    }

    public interface IUniTaskAsyncEnumerator<out T> : IUniTaskAsyncDisposable
    {
        T Current { get; }
        UniTask<bool> MoveNextAsync();
    }

    public interface IUniTaskAsyncEnumerable<out T>
    {
        IUniTaskAsyncEnumerator<T> GetAsyncEnumerator(CancellationToken cancellationToken = default);
    }
}

namespace Cysharp.Threading.Tasks.Linq
{
    public interface IAsyncWriter<in T>
    {
        UniTask YieldAsync(T value);
    }

    public static class UniTaskAsyncEnumerable
    {
        /// <summary>an enumerable whose values the create function yields through the writer</summary>
        public static IUniTaskAsyncEnumerable<T> Create<T>(Func<IAsyncWriter<T>, CancellationToken, UniTask> create) =>
            new Producer<T>(create);

        private sealed class Producer<T> : IUniTaskAsyncEnumerable<T>
        {
            private readonly Func<IAsyncWriter<T>, CancellationToken, UniTask> _create;

            internal Producer(Func<IAsyncWriter<T>, CancellationToken, UniTask> create) => _create = create;

            public IUniTaskAsyncEnumerator<T> GetAsyncEnumerator(CancellationToken cancellationToken = default) =>
                new Enumerator(_create, cancellationToken);

            private sealed class Enumerator : IUniTaskAsyncEnumerator<T>, IAsyncWriter<T>
            {
                private readonly Func<IAsyncWriter<T>, CancellationToken, UniTask> _create;
                private readonly CancellationToken _token;
                private UniTaskCompletionSource<bool> _moveNext;
                private UniTaskCompletionSource _written;
                private bool _started;
                private bool _done;

                internal Enumerator(Func<IAsyncWriter<T>, CancellationToken, UniTask> create, CancellationToken token)
                {
                    _create = create;
                    _token = token;
                }

                public T Current { get; private set; }

                public UniTask<bool> MoveNextAsync()
                {
                    if (_done)
                        return UniTask.FromResult(false);
                    _moveNext = new UniTaskCompletionSource<bool>();
                    var task = _moveNext.Task;
                    if (_started)
                    {
                        var written = _written;
                        _written = null;
                        written?.TrySetResult();
                    }
                    else
                    {
                        _started = true;
                        Run();
                    }

                    return task;
                }

                private void Run()
                {
                    UniTask producer;
                    try
                    {
                        producer = _create(this, _token);
                    }
                    catch (Exception e)
                    {
                        producer = UniTask.FromException(e);
                    }

                    var awaiter = producer.GetAwaiter();
                    awaiter.OnCompleted(() =>
                    {
                        _done = true;
                        try
                        {
                            awaiter.GetResult();
                            _moveNext.TrySetResult(false);
                        }
                        catch (Exception e)
                        {
                            _moveNext.TrySetException(e);
                        }
                    });
                }

                public UniTask YieldAsync(T value)
                {
                    Current = value;
                    _written = new UniTaskCompletionSource();
                    var task = _written.Task;
                    _moveNext.TrySetResult(true);
                    return task;
                }

                public UniTask DisposeAsync()
                {
                    _done = true;
                    _written?.TrySetCanceled();
                    return UniTask.CompletedTask;
                }
            }
        }
    }
}
