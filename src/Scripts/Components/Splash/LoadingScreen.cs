/*
 * Shows or hides a loading overlay with an optional label text. SetLoadingText reveals the overlay
 * and can defer a callback by one frame through a coroutine. RunLoadingTask shows the overlay
 * while an async task runs and hides it afterwards, and RunLoadingActionAsync turns a plain action
 * into such a task.
 */
using System;
using System.Collections;
using Cysharp.Threading.Tasks;
using JetBrains.Annotations;
using Lib.Behaviours;
using UnityEngine.UIElements;
using Label = UnityEngine.UIElements.Label;

namespace Components.Splash
{
    public class LoadingScreen : TuneUiBehaviour
    {
        private Label _label;

        // inflating keeps the state asked for before it (play hides the loading screen before it has inflated)
        protected override bool DefaultHidden => IsHidden;

        protected override void InflateUI()
        {
            _label = this.Q<Label>("label");
        }

        private IEnumerator OnNextFrame(Action nextFrame)
        {
            yield return null;
            nextFrame();
        }

        public void Hide()
        {
            IsHidden = true;
        }

        [UsedImplicitly]
        public void SetLoadingText(string text = null, Action nextFrame = null)
        {
	        // _label is set only once InflateUI has run. Before that the text is dropped, but the
	        // screen is still unhidden.
	        if (_label!=null)
			{
				_label.text = text ?? "";
			}

            IsHidden = false;
            if (nextFrame != null)
            {
                StartCoroutine(OnNextFrame(nextFrame));
            }
        }

        public async UniTask RunLoadingTask(string text, Func<UniTask> task)
        {
            SetLoadingText(text);
            try
            {
                await task();
            }
            finally
            {
                // Hiding in finally keeps the overlay from staying up when the task throws.
                Hide();
            }
        }

        public UniTask RunLoadingActionAsync(string text, Action action)
        {
            async UniTask Action()
            {
                // Yielding to the player loop first gives the shown text a chance to render before
                // the action runs.
                await UniTask.Yield();
                action();
            }

            return RunLoadingTask(text, Action);
        }

    }
}
