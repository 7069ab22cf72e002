// Stand-in for UnityEngine.GameObject: a named node of components in the scene, activated and deactivated like Unity's.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Components are kept in one list, and the Transform is always at the front, even after a
    /// RectTransform replaces it. Each new object and each added component is passed to PlayerLoop,
    /// and SetActive hands the object to PlayerLoop.RefreshTree.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> Components = new();
        private bool _activeSelf = true;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = new Transform();
            transform.Attach(this);
            Components.Add(transform);
            scene = SceneManager.GetActiveScene();
            PlayerLoop.Register(this);
            foreach (var t in components)
                AddComponent(t);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject => this;

        public Scene scene { get; internal set; }

        public bool activeSelf => _activeSelf;

        public bool activeInHierarchy =>
            !IsDestroyed && _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (_activeSelf == value)
                return;
            _activeSelf = value;
            PlayerLoop.RefreshTree(this);
        }

        internal void SetActiveSilently(bool value) => _activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) || type == typeof(Transform))
            {
                if (type == typeof(RectTransform) && transform is not RectTransform)
                {
                    // a RectTransform replaces the plain Transform, keeping its place in the hierarchy
                    var rect = new RectTransform();
                    rect.Attach(this);
                    rect.TakeOver(transform);
                    Components[Components.IndexOf(transform)] = rect;
                    transform = rect;
                }

                return transform;
            }

            foreach (var req in RequireComponent.Of(type))
                if (GetComponent(req) == null)
                    AddComponent(req);

            var comp = (Component)Activator.CreateInstance(type, true);
            comp.Attach(this);
            Components.Add(comp);
            PlayerLoop.Refresh(comp);
            return comp;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) =>
            Components.FirstOrDefault(c => !c.IsDestroyed && type.IsInstanceOfType(c));

        public T[] GetComponents<T>() => Components.Where(c => !c.IsDestroyed).OfType<T>().ToArray();

        internal static IEnumerable<GameObject> Descendants(GameObject root)
        {
            yield return root;
            foreach (var child in root.transform.Children.ToList())
            foreach (var d in Descendants(child.gameObject))
                yield return d;
        }
    }
}
