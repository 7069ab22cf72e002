// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: scripts whose lifecycle methods the PlayerLoop calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; private set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject?.name ?? base.name;
            set
            {
                if (gameObject != null)
                    gameObject.name = value;
                else
                    base.name = value;
            }
        }

        internal virtual void Attach(GameObject go) => gameObject = go;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        private bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value)
                    return;
                _enabled = value;
                PlayerLoop.Refresh(this);
            }
        }

        internal void SetEnabledSilently(bool value) => _enabled = value;

        public bool isActiveAndEnabled => _enabled && gameObject != null && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool Awoken;
        internal bool Started;
        internal bool EnableCalled;
        internal readonly List<Coroutine> Coroutines = new();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // An inactive object makes this throw, whereas Unity logs this message as an error and
            // returns null.
            if (!gameObject.activeInHierarchy)
                throw new InvalidOperationException(
                    $"Coroutine couldn't be started because the game object '{name}' is inactive!");
            var co = new Coroutine(this, routine);
            Coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopAllCoroutines()
        {
            foreach (var c in Coroutines.ToArray())
                c.Stop();
        }
    }
}
