using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;
using IZ.Core.Observability.Logging;
using Lib.Utils;
using UnityEngine;

namespace Lib.Behaviours
{
	public static class MonoBehaviourExtensions
	{
		#region Objecect context/component/prefabPool management

		// NOTE: while this appears as though it could be used to somewhat check scope lifetime, just take ownership to check if this is leaky (as it
		// uses the app object as a reference and doesn't use PlayerLoopHelper/etc for gc cleaning)
		private static readonly Dictionary<GameObject, IZContext> _contextMap = new();
		private static readonly Dictionary<GameObject, Dictionary<System.Type, object>> _componentMap = new();
		private static readonly Dictionary<System.Type, IPool> _poolMap = new();
		private static readonly Dictionary<System.Type, List<FieldInfo>> _prefabFields = new();

		internal static void GarbageCollect(this GameObject b)
		{
			var objs = _contextMap.Keys.Union(_componentMap.Keys).Distinct().ToList();
			for (int i = 0; i < objs.Count; i++)
			{
				// this is the same as _context is null, but this may only happen in one or two cases, where component is null
				if (objs[i] == null || objs[i].gameObject == null)
				{
					if (_contextMap.ContainsKey(objs[i]))
					{
						ZContexts.Information(_contextMap[objs[i]].Log, $"[UNITY] cleaning up context for dead object {{obj}}",
							objs);
						_contextMap.Remove(objs[i]);
					}

					if (_componentMap.ContainsKey(objs[i]))
					{
						_componentMap.Remove(objs[i]);
					}

					objs.RemoveAt(i);
					i--;
					continue;
				}
			}
		}

		public static void Shutdown()
		{
			_contextMap.Clear();
			_componentMap.Clear();
			_poolMap.Clear();
			_prefabFields.Clear();
		}

		public static IZContext GetZContext(this MonoBehaviour b)
		{
			return b.gameObject.GetZContext();
		}

		public static RectTransform GetRectTransform(this MonoBehaviour b)
		{
			return b.gameObject.GetRectTransform();
		}

		public static IZContext GetZContext(this GameObject b)
		{
			b.GarbageCollect();
			if (!_contextMap.ContainsKey(b))
			{
				_contextMap[b] = (IZContext)TuneUnity.Singleton.ScopeAction(b.GetType());
			}

			return _contextMap[b];
		}

		public static RectTransform GetRectTransform(this GameObject b)
		{
			var t = b.transform as RectTransform;
			if (t == null)
			{
				ZContexts.Warning(b.GetZContext().Log, "[RECT] {type} is {trans}", b.GetType(), b.transform.GetType());
			}

			return t;
		}

		public static List<T> GetActivePooledObjects<T>(this MonoBehaviour parent)
			where T : MonoBehaviour, IPoolablePrefab
		{
			var t = typeof(T);
			if (!_poolMap.TryGetValue(t, out var prefab))
			{
				return new List<T>();
			}

			return prefab.GetBusy<T>().Where(o => o.transform.parent == parent.transform).ToList();
		}

		public static List<IPoolablePrefab> GetActivePooledObjects(this MonoBehaviour parent,
			Type t)
		{
			if (!_poolMap.TryGetValue(t, out var prefab))
			{
				return new List<IPoolablePrefab>();
			}

			return prefab.GetBusy<IPoolablePrefab>()
				.Where(o => o.RectTransform.parent == parent.transform)
				.ToList();
		}

		public static T GetActivePooledObject<T>(this MonoBehaviour parent, string id)
			where T : MonoBehaviour, IPoolablePrefab
		{
			return parent.GetActivePooledObjects<T>().FirstOrDefault(o => o.name.Equals(id));
		}

		public static TC SpawnPooledObject<TC>(this MonoBehaviour parent, string? id = null,
			Action<TC>? config = null)
			where TC : MonoBehaviour, IPoolablePrefab
		{
			if (id != null)
			{
				var obj = parent.GetActivePooledObject<TC>(id);
				if (obj != null)
				{
					return obj;
				}
			}

			var t = typeof(TC);

			// this kind of parent must exist as a field (and not as an ivar
			var type = parent.GetType();
			if (!_prefabFields.ContainsKey(type))
			{
				_prefabFields[type] = type.GetFields()
					.Where((FieldInfo f) =>
					{
						return f.GetCustomAttribute<PooledPrefabAttribute>() != null;
					})
					.ToList();
			}

			// get the field that matches the type
			var field = _prefabFields[type].FirstOrDefault((FieldInfo f) =>
			{
				return f.FieldType == t;
			});
			if (field == null)
			{
				throw new InternalZException(parent.GetZContext(),
					$"Prefab not found for {t.Name} on {parent.name} ({parent.GetType().Name})", null);
			}

			// instantiate the active prefab
			var prefab = (TC)field.GetValue(parent);
			if (!_poolMap.ContainsKey(t))
			{
				_poolMap[t] = new PrefabObjectPool<TC>(null, prefab);
			}

			// claim an object from the pool (rather than allocate a new one)
			var obj2 = (TC)_poolMap[t].ClaimObject();

			obj2.gameObject.SetActive(true);
			if (id != null)
			{
				obj2.name = id;
			}

			var tra = obj2.transform;
			tra.SetParent(parent.transform, false);

			// reset it
			// the localRect properties are read-only and computed based on the anchor points, the child below doesn't
			// ever appear unless the parent appears/has its location and scale set up

			tra.localScale = new Vector3(1, 1, 1);
			tra.localPosition = new Vector3(0, 0, 0);

			if (config != null)
			{
				config(obj2);
			}

			return obj2;
		}

		public static void FreeAllPools(this MonoBehaviour parent)
		{
			var type = parent.GetType();
			if (!_prefabFields.TryGetValue(type, out var fields))
			{
				return;
			}

			foreach (var field in fields)
			{
				var o = field.GetValue(parent);
				if (o == null)
				{
					continue;
				}

				var t = o.GetType();
				if (!_poolMap.TryGetValue(t, out var pool))
				{
					continue;
				}

				// NOTE did not use an iterator here to avoid lock issues due to calls to the pool iterate, a copy is more expensive
				// but the scale of prefabs means this is unlikely to be a bottleneck and a pain point
				var parentList = parent.GetActivePooledObjects(t);
				foreach (var item in parentList)
				{
					if (item == null)
					{
						continue;
					}

					item.MonoBehaviour.FreeAllPools();
					pool.FreeObject(item);
				}
			}
		}

		public static void FreePool<TC>(this MonoBehaviour obj) where TC : MonoBehaviour, IPoolablePrefab
		{
			var type = typeof(TC);
			if (!_poolMap.TryGetValue(type, out var pool))
			{
				return;
			}

			foreach (var item in obj.GetActivePooledObjects<TC>())
			{
				pool.FreeObject(item);
			}
		}

		public static void FreePooledObject<TC>(this TC obj) where TC : MonoBehaviour, IPoolablePrefab
		{
			var type = typeof(TC);
			if (!_poolMap.TryGetValue(type, out var pool))
			{
				return;
			}

			pool.FreeObject(obj);
		}

		#endregion
	}
}
