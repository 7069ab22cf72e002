/*
 * Keeps copies of one prefab under a parent transform. ClaimObject reuses the most recently freed
 * copy or instantiates a new one, and FreeObject deactivates a copy and stacks it for reuse.
 */
using System.Collections.Generic;
using System.Linq;
using Lib.Behaviours;
using UnityEngine;

namespace Lib.Utils
{
    /// <summary>Copies of a prefab: a claimed copy is reused once it is freed, else a new one is made.</summary>
    public class PrefabObjectPool<TC> : IPool where TC : MonoBehaviour, IPoolablePrefab
    {
        private readonly Transform _parent;
        private readonly TC _prefab;
        private readonly Stack<TC> _free = new();
        private readonly List<TC> _busy = new();

        public PrefabObjectPool(Transform parent, TC prefab)
        {
            _parent = parent;
            _prefab = prefab;
        }

        public List<T> GetBusy<T>() => _busy.OfType<T>().ToList();

        public object ClaimObject()
        {
            var obj = _free.Count > 0 ? _free.Pop() : Object.Instantiate(_prefab, _parent);
            _busy.Add(obj);
            obj.ExitPool();
            return obj;
        }

        public void FreeObject(object obj)
        {
            var item = (TC)obj;
            // Objects not claimed from this pool, or already freed, are ignored, so one copy never
            // sits twice in the free stack.
            if (!_busy.Remove(item))
                return;

            item.EnterPool();
            item.gameObject.SetActive(false);
            // Moves a copy back under the pool's parent, keeping its local values, in case it was
            // reparented while claimed.
            item.transform.SetParent(_parent, false);
            _free.Push(item);
        }
    }
}
