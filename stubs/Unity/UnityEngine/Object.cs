// Stand-in for UnityEngine.Object and ScriptableObject: named engine objects with Unity's "destroyed equals null" rule.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string _name;
        internal bool IsDestroyed;

        public virtual string name
        {
            // An object that was never named reports its type name here, whereas in Unity an
            // unnamed object, such as a fresh ScriptableObject instance, has an empty name.
            get => _name ?? GetType().Name;
            set => _name = value;
        }

        public override string ToString() => $"{name} ({GetType().FullName})";

        private static bool IsNull(Object o) => ReferenceEquals(o, null) || o.IsDestroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn)
                return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>releases an asset made at run time (a texture, a sprite): it counts as null from then on</summary>
        public static void Destroy(Object obj) => obj.IsDestroyed = true;

        /// <summary>the scene's game objects or components of a type (inactive ones too when asked)</summary>
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object =>
            PlayerLoop.GameObjects
                .Where(g => includeInactive || g.activeInHierarchy)
                .SelectMany(g => g.Components.Where(c => !c.IsDestroyed).Cast<Object>().Prepend(g))
                .OfType<T>()
                .ToArray();

        /// <summary>clones a Component's GameObject (with its components and children), as a prefab instance: the clone's component</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Component
        {
            var clone = CloneGameObject(original.gameObject, parent);
            var index = Array.IndexOf(original.gameObject.GetComponents<Component>(), original);
            return (T)clone.GetComponents<Component>()[index];
        }

        private static GameObject CloneGameObject(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            PlayerLoop.BeginDefer();
            var clone = CloneTree(original, parent, map, true);
            // references to objects inside the cloned hierarchy point to their clones, as in Unity
            foreach (var to in map.Values.ToList())
            {
                if (to is not Component comp || comp is Transform)
                    continue;
                foreach (var f in SerializedFields(comp.GetType()))
                    if (f.GetValue(comp) is Object o && map.TryGetValue(o, out var mapped))
                        f.SetValue(comp, mapped);
            }

            PlayerLoop.EndDefer();
            return clone;
        }

        private static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map, bool isRoot)
        {
            var clone = new GameObject(isRoot ? original.name + "(Clone)" : original.name);
            map[original] = clone;
            if (original.transform is RectTransform)
                clone.AddComponent<RectTransform>();
            map[original.transform] = clone.transform;
            clone.transform.localPosition = original.transform.localPosition;
            clone.transform.localScale = original.transform.localScale;
            clone.transform.localRotation = original.transform.localRotation;
            clone.SetActiveSilently(original.activeSelf);
            if (parent != null)
                clone.transform.SetParent(parent, false);

            foreach (var comp in original.GetComponents<Component>())
            {
                if (comp is Transform)
                    continue;
                var copy = clone.AddComponent(comp.GetType());
                foreach (var f in SerializedFields(comp.GetType()))
                    f.SetValue(copy, f.GetValue(comp));
                if (comp is Behaviour b)
                    ((Behaviour)copy).SetEnabledSilently(b.enabled);
                map[comp] = copy;
            }

            foreach (var child in original.transform.Children.ToList())
                CloneTree(child.gameObject, clone.transform, map, false);
            return clone;
        }

        private static IEnumerable<FieldInfo> SerializedFields(Type t)
        {
            for (; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null))
                        yield return f;
        }
    }

    public class ScriptableObject : Object
    {
    }
}
