// Stand-in for UnityEngine.Events: UnityEvent and its generic forms, calling their listeners in order.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    public class UnityEvent
    {
        private readonly List<UnityAction> _listeners = new();

        public void AddListener(UnityAction call) => _listeners.Add(call);

        /// <summary>
        /// Removes only the first matching registration, whereas Unity's UnityEvent removes every
        /// runtime listener with the same target and method.
        /// </summary>
        public void RemoveListener(UnityAction call) => _listeners.Remove(call);

        public void Invoke()
        {
            foreach (var l in _listeners.ToArray())
                l();
        }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> _listeners = new();

        public void AddListener(UnityAction<T0> call) => _listeners.Add(call);

        public void RemoveListener(UnityAction<T0> call) => _listeners.Remove(call);

        public void Invoke(T0 arg0)
        {
            foreach (var l in _listeners.ToArray())
                l(arg0);
        }
    }

    public class UnityEvent<T0, T1>
    {
        private readonly List<UnityAction<T0, T1>> _listeners = new();

        public void AddListener(UnityAction<T0, T1> call) => _listeners.Add(call);

        public void RemoveListener(UnityAction<T0, T1> call) => _listeners.Remove(call);

        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (var l in _listeners.ToArray())
                l(arg0, arg1);
        }
    }

    public class UnityEvent<T0, T1, T2>
    {
        private readonly List<UnityAction<T0, T1, T2>> _listeners = new();

        public void AddListener(UnityAction<T0, T1, T2> call) => _listeners.Add(call);

        public void RemoveListener(UnityAction<T0, T1, T2> call) => _listeners.Remove(call);

        public void Invoke(T0 arg0, T1 arg1, T2 arg2)
        {
            foreach (var l in _listeners.ToArray())
                l(arg0, arg1, arg2);
        }
    }
}
