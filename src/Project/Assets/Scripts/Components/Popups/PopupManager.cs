/*
 * Manages a stack of popups shown inside a shared wrapper over a clickable mask. ShowPopup builds
 * each popup from a template, appends it and unhides the manager. ClosePopup removes the most
 * recent popup, or a given one, and hides the manager once none are left. A click on the mask or
 * the bare wrapper closes the top popup. ShowYesNoPopupAsync adds a yes/no footer and awaits an
 * answer, treating a close without an answer as no.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;
using Lib.Behaviours;
using Lib.UI;
using Pages;
using Veldetro.Core.Files;
using UnityEngine.UIElements;
using Zenject;

namespace Components.Popups
{
    public class PopupManager : TuneUiBehaviour
    {
        VisualElement _mask;
        VisualElement _wrapper;
        AppFlow _appFlow;

        public VisualTreeAsset PopupTemplate;
        public VisualTreeAsset YesNoFooterTemplate;

        protected override bool DefaultHidden => true;

        List<Popup> _popups = new List<Popup>();
        
        [Inject]
        public void Constructor([Inject] AppFlow flow)
        {
            _appFlow = flow;
            // Activates the object on injection, although the manager starts hidden through
            // DefaultHidden.
            gameObject.SetActive(true);
        }

        public Popup ClosePopup(Popup popup = null)
        {
            // With no argument, the most recently shown popup is closed.
            if( popup == null ) popup = _popups.LastOrDefault();
            if( popup == null ) return null;

            popup.Root.RemoveFromHierarchy();
            _popups.Remove(popup);
            // The popup is detached and removed from the list before OnClosed and Dispose run, so
            // those callbacks no longer see it in the stack.
            popup.OnClosed();
            popup.Dispose();
            IsHidden = !_popups.Any();

            return popup;
        }

        public void CloseAllPopups()
        {
            // Each pass closes the last popup, so popups close newest first until the list is
            // empty.
            while( _popups.Any() )
            {
                ClosePopup();
            }
        }

        void OnClickedMask(ClickEvent clickEvent) 
        {
            // Only clicks on the backdrop itself count, so clicks inside a popup's content bubble
            // up without closing it.
            if( clickEvent.target == _wrapper || clickEvent.target == _mask )
            {
                ClosePopup();
                clickEvent.StopPropagation();
            }
        }

        public override void OnBecameVisible()
        {
            base.OnBecameVisible();

            _mask.SetDisplayVisible(true);
        }

        public Popup ShowPopup(string title, TuneUiController content, VisualElement footer = null, Action onClose = null)
        {
            var template = PopupTemplate.Instantiate();
            var popup = new Popup(this, template, title, content, footer, onClose);

            _wrapper.Add(popup.Root);
            _popups.Add(popup);

            IsHidden = false;
            // Each popup is reported as a screen view, named by its title and content type, if
            // analytics is available.
            Context.Analytics?.ScreenView( title, content.GetType().Name );

            return popup;
        }

        public Popup ShowPopup(string title, string body, VisualElement footer = null)
        {
            var content = new TuneUiPopupLabelController(Context, body);
            return ShowPopup(title, content, footer);
        }

        public async UniTask<bool> ShowYesNoPopupAsync(string title, TuneUiController content)
        {
            bool? result = null;

            var footer = YesNoFooterTemplate.Instantiate();
            footer.Q<Button>("yes").clicked += () => result = true;
            footer.Q<Button>("no").clicked += () => result = false;

            // The close callback sets false only when no button was pressed, so dismissing the
            // popup answers no.
            var popup = ShowPopup(title, content, footer, () => result ??= false);

            await UniTask.WaitUntil(() => result != null);
            // Runs after either button sets the result, so the popup closes once an answer exists.
            popup.OnClickedClose();

            return result.Value;
        }
        public UniTask<bool> ShowYesNoPopupAsync(string title, string body)
        {
            return ShowYesNoPopupAsync(title, new TuneUiPopupLabelController(Context, body));
        }

        protected override void InflateUI()
        {
            _mask = Q<VisualElement>("mask");
            _wrapper = Q<VisualElement>("wrapper");

            _mask.RegisterCallback<ClickEvent>(OnClickedMask);
        }

        public override void Dispose()
        {
            // Removes the mask handler before base disposal, while _mask is still set.
            _mask.UnregisterCallback<ClickEvent>(OnClickedMask);

            base.Dispose();
        }
    }
}
