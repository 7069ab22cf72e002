/*
 * Wraps a content controller inside a popup shell with a title, an optional footer and a close
 * button. The content's IsVisible flag serves as the open/closed state. The constructor sets it
 * true. Both OnClickedClose and OnClosed clear it, and WaitForClose polls it each Update until it
 * turns false. OnClickedClose hands removal to the PopupManager. OnClosed only runs the optional
 * close callback.
 */
using Cysharp.Threading.Tasks;
using Lib.Behaviours;
using Lib.UI;
using UnityEngine.UIElements;

namespace Components.Popups
{
    public class Popup : TuneUiController
    {
        private readonly PopupManager _manager;
        private readonly Button _closeButton;
        private readonly Label _titleLabel;
        private readonly VisualElement _container;
        private readonly VisualElement _footer;
        private readonly TuneUiController _content;
        private readonly System.Action _onClose;

        public Popup(PopupManager manager, VisualElement root, string title,
            TuneUiController content, VisualElement footer, System.Action onClose = null) : base(manager.Context, root)
        {
            _manager = manager;
            _onClose = onClose;
            _closeButton = this.Q<Button>("closeBtn");
            // The handler is detached again in Dispose.
            _closeButton.clicked += OnClickedClose;
            _titleLabel = this.Q<Label>("titleLbl");
            _titleLabel.text = title;
            _container = this.Q<VisualElement>("container");
            _footer = this.Q<VisualElement>("footer");
           
            _content = content;
            _container.Add(content.Root);
            if (footer != null)
            {
                _footer.Add(footer);
            }

            // WaitForClose watches this flag, so it has to be true before anyone awaits the popup.
            content.IsVisible = true;
            content.Root.SetDisplayHidden(false);
        }

        /// <summary>
        /// Completes on the first Update tick where the content is no longer visible. If the
        /// content was never shown, it completes at once.
        /// </summary>
        public UniTask WaitForClose()
        {
            return UniTask.WaitUntil(
                () => !_content.IsVisible,
                PlayerLoopTiming.Update);
        }

        /// <summary>
        /// Clears visibility and runs the caller's callback, but does not ask the manager to close
        /// the popup.
        /// </summary>
        public void OnClosed()
        {
            _content.IsVisible = false;
            _onClose?.Invoke();
        }

        /// <summary>
        /// The close button path. It ends any pending WaitForClose and lets the manager remove this
        /// popup.
        /// </summary>
        public void OnClickedClose()
        {
            _content.IsVisible = false;
            _manager.ClosePopup(this);
        }

        /// <summary>
        /// Detaches the click handler before the base controller is disposed.
        /// </summary>
        public override void Dispose()
        {
            _closeButton.clicked -= OnClickedClose;
            
            base.Dispose();
        }
    }
}
