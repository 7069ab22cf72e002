// Stand-in for UnityEngine.Transform and RectTransform: the scene hierarchy (parent, children) with positions kept as given.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private Transform _parent;
        internal readonly List<Transform> Children = new();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get => _parent;
            set => SetParent(value);
        }

        public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);

        public Vector3 position
        {
            // Parent rotations are ignored here; Unity also rotates localPosition by each parent's
            // rotation.
            get => _parent == null ? localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, localPosition);
            set => localPosition = _parent == null
                ? value
                : Vector3.Scale(value - _parent.position, Vector3.Inverse(_parent.lossyScale));
        }

        public Quaternion rotation
        {
            // Only the local rotation here; Unity's world rotation includes every parent's
            // rotation.
            get => localRotation;
            set => localRotation = value;
        }

        public void SetParent(Transform newParent) => SetParent(newParent, true);

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (_parent == newParent)
                return;
            var world = position;
            _parent?.Children.Remove(this);
            _parent = newParent;
            _parent?.Children.Add(this);
            if (worldPositionStays)
                position = world;
            PlayerLoop.RefreshTree(gameObject);
        }

        /// <summary>moves the hierarchy of a plain Transform over to this one (when a RectTransform replaces it)</summary>
        internal void TakeOver(Transform old)
        {
            localPosition = old.localPosition;
            localScale = old.localScale;
            localRotation = old.localRotation;
            _parent = old._parent;
            if (_parent != null)
                _parent.Children[_parent.Children.IndexOf(old)] = this;
            foreach (var c in old.Children)
            {
                c._parent = this;
                Children.Add(c);
            }

            old.Children.Clear();
            old._parent = null;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get => new(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        public Vector2 sizeDelta { get; set; }
        public Vector2 pivot { get; set; } = new(0.5f, 0.5f);
    }
}
