/*
 * Keeps a list of live toasts, builds each one from ToastTemplate inside the container element,
 * and removes a toast when it is clicked closed or expires. Update checks every toast each frame
 * and closes the expired ones. CloseToast is the single removal path: it detaches the element,
 * runs the toast's callback and hides the manager once the list is empty. InflateUI must have
 * found the container before any ShowToast call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core.Observability.Logging;
using Lib.Behaviours;
using Pages;
using Veldetro.Core;
using UnityEngine.UIElements;
using Zenject;

namespace Components.Toasts
{
    public class ToastManager : TuneUiBehaviour
    {
        public VisualTreeAsset ToastTemplate;
        private readonly List<Toast> _toasts = new List<Toast>();
        private VisualElement _container;

        private AppFlow _appFlow;

        protected override bool DefaultHidden => true;

        /// <summary>
        /// Zenject calls this on injection. Besides storing AppFlow, it activates the GameObject,
        /// while DefaultHidden keeps the UI hidden until the first toast appears.
        /// </summary>
        [Inject]
        // ReSharper disable once UnusedMember.Local
        public void Constructor([Inject] AppFlow flow)
        {
            _appFlow = flow;
            gameObject.SetActive(true);
        }

        public void ShowToast(ZEventLevel level, string title, string msg = null, Action onClose = null)
        {
            var toast = new Toast(this, level, ToastTemplate.Instantiate(), title, msg, onClose);
            _toasts.Add(toast);
            _container.Add(toast.Root);
            IsHidden = false;
        }

        public void ShowError(string title, string msg = null, Action onClose = null)
        {
            ShowToast(ZEventLevel.Error, title, msg, onClose);
        }
        public void ShowWarning(string title, string msg = null, Action onClose = null)
        {
            ShowToast(ZEventLevel.Warning, title, msg, onClose);
        }
        public void ShowInfo(string title, string msg = null, Action onClose = null)
        {
            ShowToast(ZEventLevel.Information, title, msg, onClose);
        }

        /// <summary>
        /// Shows a first-time hint at most once. If the flag is already in the preferences nothing
        /// happens. Otherwise the flag is ORed into the stored flags before the info toast is
        /// shown.
        /// </summary>
        public void ShowFtui(TuneFtuiFlags flag, string title, string msg)
        {
            var flags = Tune.Preferences.FtuiFlags;
            if (flags.HasFlag(flag))
            {
                return;
            }

            Tune.Preferences.FtuiFlags = flags | flag;
            ShowInfo(title, msg);
        }



        public void CloseToast(Toast toast)
        {
            _toasts.Remove(toast);
            toast.Root.RemoveFromHierarchy();
            toast.OnClosed();
            IsHidden = _toasts.Count == 0;
        }

        protected override void InflateUI()
        {
            _container = this.Q<VisualElement>("container");
        }

        protected override void Update()
        {
            base.Update();

            // Iterates over a copy because CloseToast removes entries from _toasts, which would
            // break enumeration of the live list.
            foreach (var toast in _toasts.ToList())
            {
                if (toast.IsExpired)
                {
                    CloseToast(toast);
                }
            }
        }
    }
}
