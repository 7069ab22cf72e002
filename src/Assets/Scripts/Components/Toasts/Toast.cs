/*
 * Wraps one instantiated toast template: it fills the title and message labels, hides whichever is
 * blank, and tags the toast element with a style class picked from its event level. How long it
 * lives depends on when it was created and how many words it holds. The owning ToastManager polls
 * IsExpired and calls CloseToast, which then calls OnClosed so the caller's onClose callback runs.
 * The close button also goes through the manager, so the manager's list stays in step with what is
 * on screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IZ.Core;
using IZ.Core.Observability.Logging;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine.UIElements;

namespace Components.Toasts
{
    public class Toast : TuneUiController
    {
        private readonly ToastManager _manager;
        private readonly VisualElement _toast;

        private readonly Button _closeButton;
        private readonly Label _titleLabel;
        private readonly Label _msgLabel;

        private readonly Action _onClose;
        private readonly ZEventLevel _level;

        public DateTime CreatedAt { get; }
        public TimeSpan Age => ZEnv.Now - CreatedAt;
        /// <summary>
        /// Counts words by splitting the joined title and message on single spaces, and empty
        /// pieces still count. For example, title "Saved" with no message gives "Saved ", which
        /// splits into 2 pieces.
        /// </summary>
        private int NumWords => (_titleLabel.text + " " + _msgLabel.text).Split(" ").Length;
        /// <summary>
        /// Toast displays for 3 seconds plus a quarter second per word.
        /// </summary>
        public TimeSpan Duration => TimeSpan.FromSeconds(3d+NumWords/4d);
        /// <summary>
        /// With the 2 words above, Duration is 3 + 2/4 = 3.5 seconds, and the toast counts as
        /// expired once its age reaches that.
        /// </summary>
        public bool IsExpired => Age >= Duration;

        /// <summary>
        /// Verbose, Debug and Information share one neutral outline. A level missing from this map
        /// makes the constructor's lookup throw KeyNotFoundException.
        /// </summary>
        private Dictionary<ZEventLevel, string> LevelClassMap = new Dictionary<ZEventLevel, string>
        {
            [ZEventLevel.Verbose] = "secondaryOutlined",
            [ZEventLevel.Debug] = "secondaryOutlined",
            [ZEventLevel.Information] = "secondaryOutlined",
            [ZEventLevel.Warning] = "warnOutlined",
            [ZEventLevel.Error] = "errorOutlined",
            [ZEventLevel.Fatal] = "errorOutlined",
        };

        public Toast(
            ToastManager manager,
            ZEventLevel level,
            VisualElement root,
            string title,
            string message = null,
            Action onClose = null)
            : base(manager.Context, root)
        {
            CreatedAt = ZEnv.Now;
            _level = level;

            _manager = manager;
            _onClose = onClose;


            _closeButton = this.Q<Button>("closeBtn");
            _closeButton.clicked += OnClickedClose;

            _titleLabel = this.Q<Label>("titleLbl");
            _titleLabel.text = title ?? "";
            VisualElements.SetDisplayHidden(_titleLabel, string.IsNullOrWhiteSpace(title));
            
            _msgLabel = this.Q<Label>("msgLbl");
            _msgLabel.text = message ?? "";
            VisualElements.SetDisplayHidden(_msgLabel, string.IsNullOrWhiteSpace(message));

            _toast = this.Q<VisualElement>("toast");

            // Distinct() collapses the repeated outline names, so each class appears once in the
            // group handed to SetActiveClass along with the level's own class.
            VisualElements.SetActiveClass(_toast, true, LevelClassMap[_level], null, LevelClassMap.Values.Distinct().ToArray());
        }

        /// <summary>
        /// ToastManager.CloseToast calls this after the toast's root has left the hierarchy. It
        /// runs the optional callback given at creation.
        /// </summary>
        public void OnClosed()
        {
            _onClose?.Invoke();
        }

        /// <summary>
        /// Closes through the manager, so removal from its list, the callback and the manager's
        /// hidden state are all handled in one place.
        /// </summary>
        private void OnClickedClose()
        {
            _manager.CloseToast(this);
        }

        /// <summary>
        /// Unsubscribes the click handler before base disposal, so the button no longer holds a
        /// delegate to this toast.
        /// </summary>
        public override void Dispose()
        {
            _closeButton.clicked -= OnClickedClose;
            base.Dispose();
        }
    }
}
