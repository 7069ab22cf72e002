/*
 * Builds the auth section of the sitemap under "auth" with seven subpages. They cover login,
 * signup, password reset, email confirmation, subscribing, the subscription and resuming a
 * session. Each subpage class fixes only its segment and title, as in "auth/reset-password".
 */
namespace Veldetro.Core.Sitemap.Auths;

/// <summary>Logging in and out, signing up and subscribing: "auth/SUBPAGE".</summary>
public class AuthPage : TuneSitePage<AuthSubPage>
{
    /// <summary>
    /// The category is Auth but the title is "Account", the same display title AccountPage uses.
    /// </summary>
    public AuthPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Auth, "auth", "Account")
    {
        AddSubPage(new LoginAuthPage(this));
        AddSubPage(new SignupAuthPage(this));
        AddSubPage(new ResetPasswordAuthPage(this));
        AddSubPage(new ConfirmEmailAuthPage(this));
        AddSubPage(new SubscribeAuthPage(this));
        AddSubPage(new SubscriptionAuthPage(this));
        AddSubPage(new ResumeAuthPage(this));
    }
}

/// <summary>
/// Takes an AuthPage as parent, so these subpages can only be attached under the auth page.
/// </summary>
public abstract class AuthSubPage : TuneSubPage
{
    protected AuthSubPage(AuthPage parent, string segment, string title) : base(parent, segment, title)
    {
    }
}

public class LoginAuthPage(AuthPage parent) : AuthSubPage(parent, "login", "Log In");

public class SignupAuthPage(AuthPage parent) : AuthSubPage(parent, "signup", "Sign Up");

public class ResetPasswordAuthPage(AuthPage parent) : AuthSubPage(parent, "reset-password", "Reset Password");

public class ConfirmEmailAuthPage(AuthPage parent) : AuthSubPage(parent, "confirm-email", "Confirm Email");

public class SubscribeAuthPage(AuthPage parent) : AuthSubPage(parent, "subscribe", "Subscribe");

public class SubscriptionAuthPage(AuthPage parent) : AuthSubPage(parent, "subscription", "Subscription");

/// <summary>Resumes the session (after logging in on the web page that hosts the app).</summary>
public class ResumeAuthPage(AuthPage parent) : AuthSubPage(parent, "resume", "Resume");
