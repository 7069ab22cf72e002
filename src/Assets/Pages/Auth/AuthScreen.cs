/*
 * Authentication screen whose sub-pages cover login, signup, password reset, email confirmation,
 * subscription plans and session resume. AuthScreen registers one controller per named UI element,
 * and each controller derives from a shared base that keeps the typed screen reference. Forms are
 * wired through ApiFormController, which calls back into SubmitForm; the validation paths report
 * errors through OnApiError and return true, while the two email-sending paths relabel the submit
 * button and return false. Moving between sub-pages goes through the navigator rather than through
 * direct visibility changes.
 */
using Cysharp.Threading.Tasks;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using Lib.Behaviours;
using Lib.UI;
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Veldetro.Core.Auth;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Account;
using Veldetro.Core.Sitemap.Auths;
using Veldetro.Core.Sitemap.Home;
using Veldetro.Core.Users;
using UnityEngine.UIElements;
using Button = UnityEngine.UIElements.Button;



namespace Pages.Auth
{
    public class AuthScreen : TuneScreen<AuthSubPage>
    {
        public override TuneSitePage<AuthSubPage> SitePage => Tune.Sitemap.GetPage<AuthPage>();
        public override bool ShouldSavePageDeeplink => false;

        public override UniTask HandleDeepLink(TuneDeepLink link, bool isWebNav)
        {
            // Logs each incoming link, then leaves all handling to the base screen.
            ZContexts.Information(Log, "[AUTH] {link}", link);
            return base.HandleDeepLink(link, isWebNav);
        }

        protected override void SetCurrentSubPageVisible(TuneDeepLink deepLink)
        {
            ZContexts.Information(Log, "[AUTH] show {page}", SubPage);
            base.SetCurrentSubPageVisible(deepLink);
        }

        protected override void InflateUI()
        {
            // Each controller is bound to the child element with the given name, so these names
            // must match the UI layout for the Q lookups to find anything.
            this.AddSubPage(new LoginController(this, Q<VisualElement>("login")));
            this.AddSubPage(new SignupController(this, Q<VisualElement>("signup")));
            this.AddSubPage(new ResetPasswordController(this, Q<VisualElement>("reset")));
            this.AddSubPage(new ConfirmEmailController(this, Q<VisualElement>("confirm")));
            this.AddSubPage(new SubscribeController(this, Q<VisualElement>("subscribe")));
            this.AddSubPage(new SubscriptionController(this, Q<VisualElement>("subscription")));
            this.AddSubPage(new ResumeController(this, Q<VisualElement>("resume")));
        }

    }

    /// <summary>
    /// Shared base for the auth sub-pages: it narrows the page type to AuthSubPage and keeps the
    /// owning AuthScreen in a typed field.
    /// </summary>
    public abstract class AuthScreenSubPageController<T> : TuneScreenSubPageController<T> where T : AuthSubPage
    {
        protected readonly AuthScreen _authScreen;

        protected AuthScreenSubPageController(AuthScreen screen, VisualElement root) : base(screen, root)
        {
            _authScreen = screen;
        }
    }

    /// <summary>
    /// Sub-page that re-sends the verification email for the signed-in user; its form is given no
    /// input fields, only the submit button, plus a toggle back to login.
    /// </summary>
    public class ConfirmEmailController : AuthScreenSubPageController<ConfirmEmailAuthPage>
    {
        private readonly ApiFormController _apiForm;

        public ConfirmEmailController(AuthScreen screen, VisualElement root) : base(screen, root)
        {
            AddApiForm(_apiForm = new ApiFormController(this));
            AddButtonCallback(Q<Button>("toggle"), () => Tune.Navigator.OpenPage<AuthPage, LoginAuthPage>());
        }

        public override UniTask<bool> SubmitForm(ApiFormController apiForm)
        {
            return DoReSend();
        }

        private async UniTask<bool> DoReSend()
        {
            // The user id comes from the current context rather than from a field, so the request
            // targets whatever account the context reports as current.
            var userId = ZContexts.CurrentUserId(Tune);
            ZContexts.Information(Log, "[AUTH] begin re-send as {userId}", userId);
            await ZContexts.BeginRequest<AuthMutation>(Context).UserVerify(new VerifyUserCodeArgs { UserId = userId }).Execute("Me");
            // The button keeps this label after the request; the false result differs from the
            // true returned by the login and signup paths.
            _apiForm.SubmitButton.text = "Email Sent!";
            return false;
        }
    }

    /// <summary>
    /// Login sub-page: checks minimum lengths locally before calling Tune.Login, and pre-fills the
    /// username from the last stored login for higher-ranked roles.
    /// </summary>
    public class LoginController : AuthScreenSubPageController<LoginAuthPage>
    {
        private readonly TextField _username;
        private readonly TextField _password;
        private IIdentityStore _sessionStore;
        /// <summary>
        /// The identity store is resolved from the context on first use and then cached in the
        /// field.
        /// </summary>
        private IIdentityStore IdentityStore => _sessionStore ??= ZContexts.GetRequiredService<IIdentityStore>(Context);

        public LoginController(AuthScreen auth, VisualElement root) : base(auth, root)
        {
            _username = Q<TextField>("username");
            _password = Q<TextField>("password");
            AddApiForm(new ApiFormController(this, _username, _password));
            AddButtonCallback(Q<Button>("toggle"), () => Tune.Navigator.OpenPage<AuthPage, SignupAuthPage>());
            AddButtonCallback(Q<Button>("forgot"), () => Tune.Navigator.OpenPage<AuthPage, ResetPasswordAuthPage>());
            // The lifted nullable comparison is false when there is no last login, so only a
            // remembered user whose role is at least Trusted gets the username filled in, without
            // firing change callbacks; this also makes the null-forgiving access below hold.
            if((int?)IdentityStore.LastLogin?.Role >= (int)ZUserRole.Trusted)
                _username.SetValueWithoutNotify(IdentityStore.LastLogin!.Username);
        }

        public override async UniTask<bool> SubmitForm(ApiFormController apiForm)
        {
            // Both checks count characters, so a three-character username is rejected before any
            // request: the error is shown and true returned without calling DoLogin.
            if (_username.text.Length < 4)
            {
                this.OnApiError("Username is too short.");
                return true;
            }
            if (_password.text.Length < 4)
            {
                this.OnApiError("Password is too short.");
                return true;
            }
            await DoLogin();
            return true;
        }

        private async UniTask DoLogin()
        {
            // The password field is cleared only after Login completes; if Login throws, the
            // assignment is skipped and the typed password remains.
            await Tune.Login(new LoginArgs { Username = _username.text, Password = _password.text });
            _password.value = "";
        }
    }

    /// <summary>
    /// Password-reset sub-page: sends a change-password request for the name typed in the username
    /// field and relabels the button once it is sent.
    /// </summary>
    public class ResetPasswordController : AuthScreenSubPageController<ResetPasswordAuthPage>
    {
        private readonly TextField _username;
        private readonly ApiFormController _apiForm;

        public ResetPasswordController(AuthScreen screen, VisualElement root) : base(screen, root)
        {
            _username = Q<TextField>("username");
            AddApiForm(_apiForm = new ApiFormController(this, _username));
            AddButtonCallback(Q<Button>("toggle"),
                () => Tune.Navigator.OpenPage<AuthPage, LoginAuthPage>());
        }

        public override UniTask<bool> SubmitForm(ApiFormController apiForm)
        {
            return DoSendResetEmail();
        }

        private async UniTask<bool> DoSendResetEmail()
        {
            ZContexts.Information(Log, "[AUTH] begin password reset as {userId}", _username.value);
            // The typed username is passed as UserId unchanged, with no local length check, unlike
            // login and signup.
            await ZContexts.BeginRequest<AuthMutation>(Context).UserChangePassword(new ChangePasswordArgs { UserId = _username.value }).Execute();
            _apiForm.SubmitButton.text = "Email Sent!";
            return false;
        }
    }

    /// <summary>
    /// Sub-page without controls that, each time it becomes visible, refreshes the session and then
    /// moves on to the account page or back to login.
    /// </summary>
    public class ResumeController : AuthScreenSubPageController<ResumeAuthPage>
    {
        public ResumeController(AuthScreen screen, VisualElement root) : base(screen, root)
        {
        }

        protected override void OnBecameVisible()
        {
            base.OnBecameVisible();
            ZContexts.Information(Log, "RESUMING...");
            // Resume runs fire-and-forget, so OnBecameVisible returns before the refresh finishes
            // and the navigation happens later.
            Resume().Forget();
        }

        private async UniTask Resume()
        {
            await Tune.RefreshSession();
            // A non-null CurrentUser after the refresh counts as success; any other outcome logs a
            // warning and opens the login sub-page.
            if (Tune.Me.CurrentUser != null)
            {
                Navigator.OpenPage<AccountPage, MyAccountPage>();
            }
            else
            {
                ZContexts.Warning(Log, "[RESUME] failed??");
                Navigator.OpenPage<AuthPage, LoginAuthPage>();
            }
        }


    }

    /// <summary>
    /// Signup sub-page: checks email shape, lengths and password match locally, in that order,
    /// stopping at the first failure, before calling Tune.Signup.
    /// </summary>
    public class SignupController : AuthScreenSubPageController<SignupAuthPage>
    {
        private readonly TextField _email;
        private readonly TextField _username;
        private readonly TextField _password;
        private readonly TextField _password2;
        private IIdentityStore _sessionStore;
        private IIdentityStore IdentityStore => _sessionStore ??= ZContexts.GetRequiredService<IIdentityStore>(Context);

        public SignupController(AuthScreen auth, VisualElement root) : base(auth, root)
        {
            _email = Q<TextField>("email");
            _username = Q<TextField>("username");
            _password = Q<TextField>("password");
            _password2 = Q<TextField>("password2");
            AddApiForm(new ApiFormController(this, _email, _username, _password, _password2));
            // The terms and privacy buttons open about pages by slug.
            AddButtonCallback(Q<Button>("btnTermsOfService"), () => Navigator.OpenAboutPage("terms-of-service"));
            AddButtonCallback(Q<Button>("btnPrivacyPolicy"), () => Navigator.OpenAboutPage("privacy-policy"));
            AddButtonCallback(Q<Button>("toggle"), () => Tune.Navigator.OpenPage<AuthPage, LoginAuthPage>());
        }

        public override async UniTask<bool> SubmitForm(ApiFormController apiForm)
        {
            if (!IsValidEmail(_email.text))
            {
                this.OnApiError("Invalid email address.");
                return true;
            }
            if (_username.text.Length < 4)
            {
                OnApiError("Username is too short.");
                return true;
            }
            if (_password.text.Length < 4)
            {
                OnApiError("Password is too short.");
                return true;
            }
            // String inequality here is ordinal, so a difference in case or a trailing space
            // counts as a mismatch.
            if (_password.text != _password2.text)
            {
                OnApiError("Passwords do not match.");
                return true;
            }
            await DoSignup();
            return true;
        }
        private async UniTask DoSignup()
        {
            await Tune.Signup(new SignUpArgs { Email = _email.text, Username = _username.text, Password = _password.text });
            // Both password fields are cleared after a completed signup, while email and username
            // keep their text.
            _password.value = "";
            _password2.value = "";
        }

        /// <summary>
        /// Static helper that first rewrites the domain part to its ASCII IDN form, then applies a
        /// loose shape check. Null, empty or whitespace-only input is rejected up front, and a
        /// regex timeout or an unconvertible domain also yields false rather than an exception.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            string DomainMapper(Match match)
            {
                // Use IdnMapping class to convert Unicode domain names.
                IdnMapping idn = new IdnMapping();
                // Pull out and process domain name (throws ArgumentException on invalid)
                string domainName = idn.GetAscii(match.Groups[2].Value);
                // Group 1 is the @ sign and group 2 everything after it, so the replacement keeps
                // the @ and swaps in the ASCII domain.
                return match.Groups[1].Value + domainName;
            }

            if (string.IsNullOrWhiteSpace(email))
                return false;

            try
            {
                // Normalize the domain
                email = Regex.Replace(email, @"(@)(.+)$", DomainMapper, RegexOptions.None, TimeSpan.FromMilliseconds(200));
            }
            catch (RegexMatchTimeoutException e)
            {
                // Either failure simply marks the address as invalid; the replace is bounded to
                // 200 ms.
                return false;
            }
            catch (ArgumentException e)
            {
                return false;
            }

            try
            {
                return Regex.IsMatch(email,
                    @"^[^@\s]+@[^@\s]+\.[^@\s]+$",
                    RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Plan-choice sub-page holding one controller per plan card; the plan names passed here drive
    /// both the button state and the payment URL.
    /// </summary>
    public class SubscribeController : AuthScreenSubPageController<SubscribeAuthPage>
    {
        private readonly SubscriptionPlanController _freeController;
        private readonly SubscriptionPlanController _studentController;

        public SubscribeController(AuthScreen screen, VisualElement root) : base(screen, root)
        {
            _freeController = new SubscriptionPlanController(Context, Q<VisualElement>("freePlan"), "free");
            _studentController = new SubscriptionPlanController(Context, Q<VisualElement>("studentPlan"), "student");
        }

        public override void Dispose()
        {
            base.Dispose();
            _freeController.Dispose();
            _studentController.Dispose();
        }
    }

    public class SubscriptionController : AuthScreenSubPageController<SubscriptionAuthPage>
    {
        public SubscriptionController(AuthScreen screen, VisualElement root) : base(screen, root)
        {
        }
    }

    /// <summary>
    /// Controls one plan card: decides once, at construction, whether its select button shows as
    /// the current plan, and routes clicks to the web payment page or the subscriptions help page.
    /// </summary>
    public class SubscriptionPlanController : TuneUiController
    {
        private readonly string _planName;
        private readonly VisualElement _planBk;

        /// <summary>
        /// Matching ignores case: "Student" or "student" maps to Subscriber, and every other name,
        /// including "free", maps to null.
        /// </summary>
        private static ZUserRole? GetRoleFromPlanName(string planName)
        {
            planName = planName.ToLowerInvariant();
            if (planName == "student")
                return ZUserRole.Subscriber;
            return null;
        }

        public SubscriptionPlanController(IZContext context, VisualElement root, string planName) : base(context, root)
        {
            _planName = planName;
            _planBk = Q<VisualElement>("planBk");
            var selectPlanBtn = Q<Button>("selectPlanBtn");
            // True only when a user is signed in and their role ranks below Subscriber; with no
            // user it is false.
            var current = Tune.Me.CurrentUser is { Role: < ZUserRole.Subscriber };
            var otherRole = GetRoleFromPlanName(planName);
            // A role-less plan counts as current for users below Subscriber, and a role-bearing
            // plan counts when it equals the user's role. E.g. a Subscriber sees the student
            // button disabled and the free one enabled; with nobody signed in both stay enabled.
            if ((otherRole == null && current) || (otherRole != null && otherRole == Tune.Me.CurrentUser?.Role))
            {
                selectPlanBtn.text = "(Current Plan)";
                selectPlanBtn.enabledSelf = false;
            }
            else
            {
                selectPlanBtn.enabledSelf = true;
            }
            AddButtonCallback(selectPlanBtn, OnClickedSelectPlan);
            AddButtonCallback(Q<Button>("learnMoreBtn"), OnClickedLearnMore);
        }

        private void OnClickedSelectPlan()
        {
            // The path is the plan name followed by the current user id, e.g.
            // /payments/subscriptions/student/ and then that id.
            Tune.Navigator.OpenWebPage("/payments/subscriptions/" + _planName + "/" + ZContexts.CurrentUserId(Tune));
        }

        private void OnClickedLearnMore()
        {
            Navigator.OpenHelpPage("subscriptions");
        }
    }
}
