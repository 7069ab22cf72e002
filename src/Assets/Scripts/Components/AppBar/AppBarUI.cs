/*
 * Renders the top app bar, with a title label, a hamburger button that toggles the side menu and
 * two account buttons of which only one is shown, depending on the session's role. An injected
 * constructor subscribes to identity changes. Each change re-renders the bar, but only once
 * InflateUI has looked up the elements. The title can be overridden with SetTitle or reset to its
 * fixed default text.
 */
using IZ.Core.Auth;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using Veldetro.Core;
using Veldetro.Core.Sitemap.Account;
using UnityEngine.UIElements;
using Zenject;

namespace Components.AppBar
{
    public class AppBarUI : TuneUiBehaviour
    {
        Button _userBtn;
        Button _visitorBtn;
        Button _hamburgerBtn;
        Label _titleLabel;

        /// <summary>
        /// Runs on injection and may run before the UI is inflated, so the handler it attaches
        /// checks IsInflated before touching any element.
        /// </summary>
        [Inject]
        public void Constructor() 
        {
            Context.GetRequiredService<IIdentityStore>().OnUserIdentityChanged += OnSessionChange;
        }

        private void OnSessionChange(object sender, IZIdentity session) 
        {
            // The button fields stay null until InflateUI runs, so an identity change that arrives
            // earlier is ignored.
            if (IsInflated) RenderData();
        }

        private void OnOpenUser() 
        {
            Navigator.OpenPage<AccountPage, MyAccountPage>();
        }

        private void ToggleSideMenu() 
        {
            Navigator.AppFlow.ToggleSideMenu();
        }

        public void SetTitle(string title)
        {
            _titleLabel.text = title;
        }

        public void RestoreDefaultTitle()
        {
            _titleLabel.text = "Chordzy <sup>beta</sup>";
        }

        protected override void RenderData()
        {
            base.RenderData();
            // The role is read from TunePrefs, not from the event's session argument. With no
            // session, the lifted comparison against null is false, so the visitor button is
            // shown.
            var isUser = Context.GetRequiredService<TunePrefs>().Session?.UserRole >= UserRole.Member;
            _userBtn.SetDisplayVisible(isUser);
            _visitorBtn.SetDisplayVisible(!isUser);
        }

        protected override void InflateUI()
        {
            _titleLabel = Q<Label>("title");
            _userBtn = Q<Button>("userBtn");
            _visitorBtn = Q<Button>("visitorBtn");
            _hamburgerBtn = Q<Button>("hamburgerBtn");
            AddButtonCallback(_userBtn, OnOpenUser);
            // Both account buttons lead to the same account page, so the visitor button and the
            // user button differ only in which one is visible.
            AddButtonCallback(_visitorBtn, OnOpenUser);
            AddButtonCallback(_hamburgerBtn, ToggleSideMenu);
            // Starts hidden. Visibility is left to the base behaviour after inflation.
            Root.SetDisplayHidden(true);
        }
    }
}
