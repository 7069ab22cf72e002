/*
 * Renders the "my account" tab: a welcome line, coin and today's-activity summary, and separate
 * sections for visitors and signed-in users. The constructor binds named elements and wires the
 * logout, signup, login, subscribe and contact buttons to app-flow and navigation calls.
 * RenderData reads Tune.Me.CurrentUser on each render and formats activity minutes through
 * FormatMinutes.
 */
using System;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using Lib.UI;
using Veldetro.Core.Sitemap.Auths;
using UnityEngine;
using UnityEngine.UIElements;

namespace Pages.Account.UserSettings
{
    public class MyAccountController : AccountScreenSubPageController<Veldetro.Core.Sitemap.Account.MyAccountPage>

    {
        private readonly Label _welcomeLbl;
        private readonly Label _todayLabel;
        private readonly VisualElement _realUser;
        private readonly VisualElement _virtualUser;

        private IIdentityStore? _sessionStore;

        /// <summary>
        /// Resolved from the context on first access and cached in _sessionStore for later calls.
        /// </summary>
        private IIdentityStore IdentityStore => _sessionStore ??= ZContexts.GetRequiredService<IIdentityStore>(Context);

        public MyAccountController(AccountScreen screen, VisualElement root, int tabIdx = -1) : base(screen, root, tabIdx)
        {
            _welcomeLbl = Q<Label>("welcomeLbl");
            _todayLabel = Q<Label>("todayLbl");
            _realUser = Q<VisualElement>("realUser");
            _virtualUser = Q<VisualElement>("virtualUser");
            AddButtonCallback(Q<Button>("logoutBtn"), () =>
            {
                Tune.Logout().Forget();
            });
            AddButtonCallback(Q<Button>("signupBtn"), Signup);
            AddButtonCallback(Q<Button>("loginBtn"), Login);
            AddButtonCallback(Q<Button>("subscribeBtn"), Subscribe);
            AddButtonCallback(Q<Button>("contactBtn"), Contact);
        }

        private void Contact()
        {
            Tune.AppFlow.Contact();
        }
        private void Subscribe()
        {
            Tune.Navigator.OpenPage<AuthPage, SubscribeAuthPage>();
        }
        private void Signup()
        {
            Navigator.OpenPage<AuthPage, SignupAuthPage>();
        }

        private void Login()
        {
            Navigator.OpenPage<AuthPage, LoginAuthPage>();
        }

        /// <summary>
        /// Worked values: 0 or negative gives "No time", and 0.4 gives "Mere seconds". 12.2 rounds
        /// up to "13 &lt;sub&gt;min&lt;/sub&gt;". From 60 up, the value switches to hours with one
        /// to two decimals, so 90 gives "1.5" hours and 125 gives "2.08" hours.
        /// </summary>
        private string FormatMinutes(double min)
        {
            if (min <= 0) return "No time";
            if (min < 1) return "Mere seconds";
            if (min < 60) return $"{(int)Math.Ceiling(min)} <sub>min</sub>";
            var h = min / 60;
            return $"{h:0.0#} <sub>hr</sub>";
        }

        public override void RenderData()
        {
            base.RenderData();
            var me = Tune.Me.CurrentUser;
            // A missing user counts as a visitor, as does any role at or below Visitor. Because of
            // this, the non-visitor branch below can read CurrentUser.Username without a null
            // check.
            var isVisitor = (me?.Role ?? ZUserRole.Visitor) <= ZUserRole.Visitor;
            // Exactly one of the two sections is shown: visitors see the virtual-user block and
            // signed-in users see the real-user block.
            VisualElements.SetDisplayHidden(_realUser, isVisitor);
            VisualElements.SetDisplayHidden(_virtualUser, isVisitor == false);
            _welcomeLbl.text = isVisitor ? "Welcome, stranger..." : "Welcome, "+Tune.Me.CurrentUser.Username;

            if(me?.Stats != null)
            {
                // Only signed-in users get the coin line, which is singular only for exactly 1 (0
                // gives "0 coins"). The trailing newline separates it from the activity text
                // appended next.
                var bonus = isVisitor ? "" : $"You have {me.Coins} coin{ (me.Coins == 1 ? "" : "s")} (for PDFs)\n";
                
                // When the total is positive but neither played nor jammed minutes are, no
                // activity text is added and only the coin line (or nothing) remains.
                if(me.Stats.TotalMinutesToday <= 0)
                    bonus += "Nothing played today";
                else if(me.Stats.MinutesPlayedToday > 0 && me.Stats.MinutesJammedToday > 0)
                {
                    bonus += $"{FormatMinutes(me.Stats.MinutesPlayedToday)} playing & {FormatMinutes(me.Stats.MinutesJammedToday)} jamming today";
                    
                }else if(me.Stats.MinutesPlayedToday > 0)
                {
                    bonus += $"{FormatMinutes(me.Stats.MinutesPlayedToday)} playing today";
                }
                else if(me.Stats.MinutesJammedToday> 0)
                {
                    bonus += $"{FormatMinutes(me.Stats.MinutesJammedToday)} jamming today";
                }
                // Trim removes the coin line's trailing newline when no activity text followed it.
                _todayLabel.text = bonus.Trim();
            }else
                _todayLabel.text = "";
        }
    }
}
