// Stand-in for Unity's coroutines and yield instructions: resumed by the PlayerLoop after Update.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        private readonly MonoBehaviour _owner;
        private readonly Stack<IEnumerator> _stack = new();
        private object _wait;
        private float _waitStart;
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
            return _wait switch
            {
                WaitForSeconds w => Time.time - _waitStart >= w.Seconds,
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
                _waitStart = Time.time;
                return;
            }

            if (!IsDone)
                Stop();
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds) => Seconds = seconds;
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext() => keepWaiting;

        public virtual void Reset()
        {
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> _predicate;

        public WaitUntil(Func<bool> predicate) => _predicate = predicate;

        public override bool keepWaiting => !_predicate();
    }

    /// <summary>an operation that the PlayerLoop polls each frame until it is done, then raises completed</summary>
    public class AsyncOperation : YieldInstruction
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
