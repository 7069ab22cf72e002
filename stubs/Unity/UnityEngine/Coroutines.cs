// Stand-in for Unity's coroutines and async operations: resumed by the PlayerLoop after Update.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        private readonly MonoBehaviour _owner;
        private readonly Stack<IEnumerator> _stack = new();
        private object _wait;
        private int _lastStepFrame = -1;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            _owner = owner;
            _stack.Push(routine);
        }

        internal bool IsDone { get; private set; }

        internal void Stop()
        {
            IsDone = true;
            _stack.Clear();
            _owner.Coroutines.Remove(this);
        }

        internal bool IsReadyToResume()
        {
            if (IsDone || _lastStepFrame >= Time.frameCount)
                return false;
            // Any other yielded value, including a wait object such as WaitForSeconds or
            // WaitForEndOfFrame, resumes the coroutine on the next frame, whereas Unity waits out
            // the seconds or the end of the frame.
            return _wait switch
            {
                Coroutine c => c.IsDone,
                AsyncOperation op => op.isDone,
                _ => true
            };
        }

        internal void Step()
        {
            _lastStepFrame = Time.frameCount;
            while (!IsDone && _stack.Count > 0)
            {
                var top = _stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }

                if (!moved)
                {
                    _stack.Pop();
                    continue;
                }

                if (top.Current is IEnumerator nested)
                {
                    _stack.Push(nested);
                    continue;
                }

                _wait = top.Current;
                return;
            }

            if (!IsDone)
                Stop();
        }
    }

    /// <summary>an operation that the PlayerLoop polls each frame until it is done, then raises completed</summary>
    public class AsyncOperation
    {
        private Action<AsyncOperation> _completed;
        private readonly Func<bool> _poll;

        protected AsyncOperation(Func<bool> poll)
        {
            _poll = poll;
            PlayerLoop.Track(this);
        }

        internal static AsyncOperation Done() => new(() => true);

        public bool isDone { get; private set; }

        public event Action<AsyncOperation> completed
        {
            add
            {
                if (isDone)
                    value(this);
                else
                    _completed += value;
            }
            remove => _completed -= value;
        }

        internal bool Poll() => _poll();

        internal void Complete()
        {
            isDone = true;
            var c = _completed;
            _completed = null;
            c?.Invoke(this);
        }
    }
}
