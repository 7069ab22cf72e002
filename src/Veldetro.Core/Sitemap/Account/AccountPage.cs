/*
 * Builds the account section of the sitemap under "account" with five tabs. Each tab is a subpage
 * class that only fixes its URL segment and title, as in "account/webcams".
 */
namespace Veldetro.Core.Sitemap.Account;

/// <summary>The account's tabs: "account/SUBPAGE".</summary>
public class AccountPage : TuneSitePage<AccountSubPage>
{
    /// <summary>
    /// The constructor adds the five subpages in turn.
    /// </summary>
    public AccountPage(TuneSitemap sitemap) : base(sitemap, TuneSiteCategory.Account, "account", "Account")
    {
        AddSubPage(new MyAccountPage(this));
        AddSubPage(new InstrumentsAccountPage(this));
        AddSubPage(new SpeakersAccountPage(this));
        AddSubPage(new MicrophonesAccountPage(this));
        AddSubPage(new WebCamsAccountPage(this));
    }
}

/// <summary>
/// Takes an AccountPage as parent, so these tabs can only be attached under the account page.
/// </summary>
public abstract class AccountSubPage : TuneSubPage
{
    protected AccountSubPage(AccountPage parent, string segment, string title) : base(parent, segment, title)
    {
    }
}

public class MyAccountPage(AccountPage parent) : AccountSubPage(parent, "me", "My Account");

public class InstrumentsAccountPage(AccountPage parent) : AccountSubPage(parent, "instruments", "Instruments");

public class SpeakersAccountPage(AccountPage parent) : AccountSubPage(parent, "speakers", "Speakers");

public class MicrophonesAccountPage(AccountPage parent) : AccountSubPage(parent, "microphones", "Microphones");

public class WebCamsAccountPage(AccountPage parent) : AccountSubPage(parent, "webcams", "Web Cams");
