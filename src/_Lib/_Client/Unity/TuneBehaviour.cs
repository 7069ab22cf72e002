/*
 * A MonoBehaviour base that lazily takes its context from its GameObject and exposes that
 * context's logger and its RectTransform. It sets IsStarted once the app has started. On entering
 * a pool it frees its pooled children, and on disable it drops context entries for destroyed
 * objects.
 */
using Cysharp.Threading.Tasks;
using IZ.Core.Contexts;
using IZ.Core.Exceptions;
using IZ.Core.Observability.Logging;
using Lib.UniTasks;
using UnityEngine;

namespace Lib.Behaviours
{
	public class TuneBehaviour : MonoBehaviour, IPoolablePrefab
	{
		private IZContext _context;

		public IZContext Context => _context ??= this.GetZContext();

		protected TuneUnity Tune => TuneUnity.Singleton;

		public MonoBehaviour MonoBehaviour => this;

		public IZLogger Log => Context.Log;

		public RectTransform RectTransform => this.GetRectTransform();

		protected bool IsStarted { get; private set; } = false;


		/// <summary>
		/// waits for the app to start, then marks this behaviour as started
		/// </summary>
		protected virtual System.Collections.IEnumerator Start()
		{
			yield return TuneUnity.Singleton.AwaitStart().ToUniTask().ToCoroutine();
			IsStarted = true;
		}

		public virtual void EnterPool()
		{
			this.FreeAllPools();
		}

		public virtual void ExitPool()
		{
		}

		#region IDispose/DisableCallback/disableHandler

		/// <summary>
		/// cleans up contexts of destroyed objects
		/// </summary>
		private void OnDisable()
		{
			gameObject.GarbageCollect();
		}

		public virtual void Dispose()
		{
			// Disposes the cached context and drops the reference, so the next Context read calls
			// GetZContext again.
			_context?.Dispose();
			_context = null;
		}

		#endregion
	}
}
