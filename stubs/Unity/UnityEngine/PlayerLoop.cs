// Stand-in for the Unity player's main loop. The host calls LoadScene(...) to build a scene and RunFrame() once a frame;
// RunFrame calls Start/Update/LateUpdate, resumes coroutines, runs frame actions (UniTask's hook) and posted continuations.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        private static readonly List<GameObject> _gameObjects = new();
        private static readonly List<MonoBehaviour> _behaviours = new();
        private static readonly ConcurrentQueue<(SendOrPostCallback Callback, object State)> _posted = new();
        private static readonly object _actionLock = new();
        private static List<Func<bool>> _newActions = new();
        private static List<Func<bool>> _actions = new();
        private static readonly List<AsyncOperation> _operations = new();
        private static readonly List<Component> _deferred = new();
        private static readonly Dictionary<(Type, string), MethodInfo> _methods = new();
        private static int _deferDepth;
        private static bool _initialized;

        private static int _mainThreadId;

        public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == _mainThreadId;

        /// <summary>true once Application.Quit was called: the host should call Shutdown() and stop running frames</summary>
        public static bool IsQuitRequested { get; internal set; }

        /// <summary>called once per frame after LateUpdate: UIElements' scheduler</summary>
        internal static event Action LateFrame;

        internal static IEnumerable<GameObject> GameObjects => _gameObjects.ToArray();

        /// <summary>makes the calling thread the main thread and installs Unity's synchronization context on it</summary>
        public static void Initialize()
        {
            if (_initialized)
                return;
            _initialized = true;
            _mainThreadId = Thread.CurrentThread.ManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(new UnitySynchronizationContext());
        }

        /// <summary>builds a scene: objects made inside build() get Awake/OnEnable after it returns, in execution order</summary>
        public static Scene LoadScene(string name, Action build)
        {
            Initialize();
            var scene = SceneManager.CreateScene(name);
            BeginDefer();
            try
            {
                build();
            }
            finally
            {
                EndDefer();
            }

            return scene;
        }

        /// <summary>runs one frame of the player</summary>
        public static void RunFrame()
        {
            Initialize();
            Time.BeginFrame();
            lock (_actionLock)
            {
                _actions.AddRange(_newActions);
                _newActions = new List<Func<bool>>();
            }

            var behaviours = _behaviours.ToArray();
            foreach (var b in behaviours)
            {
                if (b.Started || !b.EnableCalled || !b.isActiveAndEnabled)
                    continue;
                b.Started = true;
                if (Call(b, "Start") is IEnumerator routine && b.gameObject.activeInHierarchy)
                    b.StartCoroutine(routine);
            }

            // Each frame calls only Start, Update and LateUpdate, whereas Unity also runs
            // FixedUpdate and OnGUI.
            foreach (var b in behaviours)
                if (b.Started && b.isActiveAndEnabled)
                    Call(b, "Update");

            RunActions();
            RunPosted();
            PollOperations();

            foreach (var b in behaviours)
            foreach (var co in b.Coroutines.ToArray())
                if (co.IsReadyToResume())
                    co.Step();

            foreach (var b in behaviours)
                if (b.Started && b.isActiveAndEnabled)
                    Call(b, "LateUpdate");

            Invoke(() => LateFrame?.Invoke());
        }

        /// <summary>adds an action called on each frame until it returns false (the first call is on the next frame)</summary>
        public static void AddFrameAction(Func<bool> action)
        {
            lock (_actionLock)
                _newActions.Add(action);
        }

        /// <summary>queues a callback for the main thread (run on the next frame)</summary>
        public static void Post(Action action) => _posted.Enqueue((_ => action(), null));

        internal static void Enqueue(SendOrPostCallback callback, object state) => _posted.Enqueue((callback, state));

        /// <summary>tells every behaviour that the application gained or lost focus</summary>
        public static void SetFocus(bool hasFocus) => Broadcast("OnApplicationFocus", hasFocus);

        /// <summary>ends the player: OnApplicationQuit on every behaviour, then every object is destroyed</summary>
        public static void Shutdown()
        {
            IsQuitRequested = true;
            Broadcast("OnApplicationQuit");
            foreach (var go in _gameObjects.Where(g => g.transform.parent == null).ToArray())
                DestroyNow(go);
        }

        private static void Broadcast(string method, params object[] args)
        {
            foreach (var b in _behaviours.ToArray())
                if (b.gameObject.activeInHierarchy)
                    Call(b, method, args);
        }

        private static void RunActions()
        {
            var actions = _actions;
            _actions = new List<Func<bool>>();
            foreach (var a in actions)
            {
                var again = false;
                Invoke(() => again = a());
                if (again)
                    _actions.Add(a);
            }
        }

        private static void RunPosted()
        {
            var count = _posted.Count;
            for (var i = 0; i < count && _posted.TryDequeue(out var item); i++)
                Invoke(() => item.Callback(item.State));
        }

        internal static void Track(AsyncOperation op)
        {
            lock (_operations)
                _operations.Add(op);
        }

        private static void PollOperations()
        {
            AsyncOperation[] ops;
            lock (_operations)
                ops = _operations.ToArray();
            foreach (var op in ops)
            {
                var done = false;
                Invoke(() => done = op.Poll());
                if (!done)
                    continue;
                lock (_operations)
                    _operations.Remove(op);
                Invoke(op.Complete);
            }
        }

        internal static void Invoke(Action a)
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        //- objects and lifecycle -------------------

        internal static void Register(GameObject go) => _gameObjects.Add(go);

        internal static void BeginDefer() => _deferDepth++;

        internal static void EndDefer()
        {
            if (--_deferDepth > 0)
                return;
            var pending = _deferred.OrderBy(ExecutionOrder).ToList();
            _deferred.Clear();
            foreach (var c in pending)
                Refresh(c);
        }

        internal static void RefreshTree(GameObject go)
        {
            foreach (var g in GameObject.Descendants(go).ToList())
            foreach (var c in g.Components.ToArray())
                Refresh(c);
        }

        /// <summary>calls Awake/OnEnable/OnDisable as the component's activation changed</summary>
        internal static void Refresh(Component c)
        {
            if (c is not MonoBehaviour b || b.IsDestroyed)
                return;
            if (!_behaviours.Contains(b))
                Insert(b);
            if (_deferDepth > 0)
            {
                if (!_deferred.Contains(b))
                    _deferred.Add(b);
                return;
            }

            var active = b.gameObject.activeInHierarchy;
            if (active && !b.Awoken)
            {
                b.Awoken = true;
                Call(b, "Awake");
            }

            active = b.gameObject.activeInHierarchy;
            if (active && b.enabled && !b.EnableCalled)
            {
                b.EnableCalled = true;
                Call(b, "OnEnable");
            }
            else if ((!active || !b.enabled) && b.EnableCalled)
            {
                b.EnableCalled = false;
                Call(b, "OnDisable");
            }

            if (!b.gameObject.activeInHierarchy)
                b.StopAllCoroutines();
        }

        private static void Insert(MonoBehaviour b)
        {
            var order = ExecutionOrder(b);
            var i = _behaviours.FindIndex(o => ExecutionOrder(o) > order);
            _behaviours.Insert(i < 0 ? _behaviours.Count : i, b);
        }

        private static int ExecutionOrder(Component c) =>
            c.GetType().GetCustomAttribute<DefaultExecutionOrder>(true)?.order ?? 0;

        private static void DestroyNow(GameObject go)
        {
            foreach (var child in go.transform.Children.ToArray())
                DestroyNow(child.gameObject);
            foreach (var comp in go.Components.ToArray())
                DestroyComponent(comp);
            go.transform.SetParent(null, false);
            go.IsDestroyed = true;
            _gameObjects.Remove(go);
        }

        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour b)
            {
                b.StopAllCoroutines();
                if (b.EnableCalled)
                {
                    b.EnableCalled = false;
                    Call(b, "OnDisable");
                }

                if (b.Awoken)
                    Call(b, "OnDestroy");
                _behaviours.Remove(b);
            }

            c.IsDestroyed = true;
        }

        /// <summary>calls a message method (any visibility) declared on the most derived class that has it, as Unity does</summary>
        private static object Call(MonoBehaviour b, string method, params object[] args)
        {
            var m = Find(b.GetType(), method, args.Length);
            if (m == null)
                return null;
            try
            {
                return m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        private static MethodInfo Find(Type type, string method, int argCount)
        {
            if (_methods.TryGetValue((type, method), out var found))
                return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                                     BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == argCount &&
                                         !m.IsGenericMethodDefinition);
                if (found != null)
                    break;
            }

            return _methods[(type, method)] = found;
        }

        private sealed class UnitySynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Enqueue(d, state);

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread)
                {
                    d(state);
                    return;
                }

                using var done = new ManualResetEventSlim();
                Enqueue(s =>
                {
                    try
                    {
                        d(s);
                    }
                    finally
                    {
                        done.Set();
                    }
                }, state);
                done.Wait();
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DefaultExecutionOrder : Attribute
    {
        public DefaultExecutionOrder(int order) => this.order = order;

        public int order { get; }
    }
}
