// Stand-in for UniTask's extensions: Forget, conversions to and from Task, coroutines and Unity's async operations.
using System;
using System.Collections;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;

namespace Cysharp.Threading.Tasks
{
    public static class UniTaskExtensions
    {
        /// <summary>runs the task without awaiting it; its exception (other than a cancellation) is logged</summary>
        public static void Forget(this UniTask task)
        {
            var awaiter = task.GetAwaiter();
            awaiter.OnCompleted(() =>
            {
                try
                {
                    awaiter.GetResult();
                }
                catch (Exception e)
                {
                    UniTaskScheduler.Publish(e);
                }
            });
        }

        public static void Forget<T>(this UniTask<T> task) => task.AsUniTask().Forget();

        /// <summary>runs a Task without awaiting it; its exception (other than a cancellation) is logged</summary>
        public static void Forget(this Task task) =>
            task.ContinueWith(t => UniTaskScheduler.Publish(t.Exception!.InnerException!),
                TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);

        public static Task AsTask(this UniTask task)
        {
            var tcs = new TaskCompletionSource<bool>();
            var awaiter = task.GetAwaiter();
            awaiter.OnCompleted(() => Complete(tcs, () =>
            {
                awaiter.GetResult();
                return true;
            }));
            return tcs.Task;
        }

        public static Task<T> AsTask<T>(this UniTask<T> task)
        {
            var tcs = new TaskCompletionSource<T>();
            var awaiter = task.GetAwaiter();
            awaiter.OnCompleted(() => Complete(tcs, awaiter.GetResult));
            return tcs.Task;
        }

        /// <summary>a UniTask of a Task; by default its continuation comes back to the caller's synchronization context</summary>
        public static UniTask AsUniTask(this Task task, bool useCurrentSynchronizationContext = true)
        {
            var p = new UniTaskCompletionSource();
            OnTaskDone(task, useCurrentSynchronizationContext, () =>
            {
                if (task.IsCanceled)
                    p.TrySetCanceled();
                else if (task.IsFaulted)
                    p.TrySetException(task.Exception!.InnerException!);
                else
                    p.TrySetResult();
            });
            return p.Task;
        }

        public static UniTask<T> AsUniTask<T>(this Task<T> task, bool useCurrentSynchronizationContext = true)
        {
            var p = new UniTaskCompletionSource<T>();
            OnTaskDone(task, useCurrentSynchronizationContext, () =>
            {
                if (task.IsCanceled)
                    p.TrySetCanceled();
                else if (task.IsFaulted)
                    p.TrySetException(task.Exception!.InnerException!);
                else
                    p.TrySetResult(task.Result);
            });
            return p.Task;
        }

        /// <summary>a coroutine that waits (a frame at a time) for the task, then rethrows its exception if it failed</summary>
        public static IEnumerator ToCoroutine(this UniTask task)
        {
            var awaiter = task.GetAwaiter();
            while (!awaiter.IsCompleted)
                yield return null;
            awaiter.GetResult();
        }

        /// <summary>completes when Unity's operation is done (on the frame loop)</summary>
        public static UniTask ToUniTask(this AsyncOperation asyncOperation, CancellationToken cancellationToken = default)
        {
            var p = new UniTaskCompletionSource();
            asyncOperation.completed += _ => p.TrySetResult();
            return p.Task;
        }

        /// <summary>completes with the request when it is done; an HTTP or network error is left in its result, not thrown</summary>
        public static UniTask<UnityWebRequest> ToUniTask(this UnityWebRequestAsyncOperation asyncOperation,
            CancellationToken cancellationToken = default)
        {
            var p = new UniTaskCompletionSource<UnityWebRequest>();
            asyncOperation.completed += _ => p.TrySetResult(asyncOperation.webRequest);
            return p.Task;
        }

        public static UniTask<UnityWebRequest>.Awaiter GetAwaiter(this UnityWebRequestAsyncOperation asyncOperation) =>
            asyncOperation.ToUniTask().GetAwaiter();

        private static void OnTaskDone(Task task, bool useContext, Action done)
        {
            var context = useContext ? SynchronizationContext.Current : null;
            task.ContinueWith(_ =>
            {
                if (context != null && context != SynchronizationContext.Current)
                    context.Post(_ => done(), null);
                else
                    done();
            }, TaskContinuationOptions.ExecuteSynchronously);
        }

        private static void Complete<T>(TaskCompletionSource<T> tcs, Func<T> result)
        {
            try
            {
                tcs.TrySetResult(result());
            }
            catch (OperationCanceledException)
            {
                tcs.TrySetCanceled();
            }
            catch (Exception e)
            {
                tcs.TrySetException(e);
            }
        }
    }
}
