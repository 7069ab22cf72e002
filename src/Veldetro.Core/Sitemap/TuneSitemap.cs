using System.Collections.Generic;
using System.Linq;
using IZ.Core.Contexts;
using Veldetro.Core.Sitemap.About;
using Veldetro.Core.Sitemap.Account;
using Veldetro.Core.Sitemap.Admin;
using Veldetro.Core.Sitemap.Auths;
using Veldetro.Core.Sitemap.CreateMusic;
using Veldetro.Core.Sitemap.Exercises;
using Veldetro.Core.Sitemap.Help;
using Veldetro.Core.Sitemap.Home;
using Veldetro.Core.Sitemap.Jams;
using Veldetro.Core.Sitemap.Lessons;
using Veldetro.Core.Sitemap.SheetMusic;

namespace Veldetro.Core.Sitemap;

/// <summary>
/// The pages of the site (and app), each reached by the first part of a path.
/// </summary>
public class TuneSitemap : LogicBase
{
    private readonly List<TuneSitePage> _pages;

    public TuneSitemap(IZContext context) : base(context)
    {
        _pages = new List<TuneSitePage>
        {
            new HomePage(this),
            new AuthPage(this),
            new AccountPage(this),
            new AdminPage(this),
            new AboutPage(this),
            new HelpPage(this),
            new ContactPage(this),
            new InstallPage(this),
            new ExercisesPage(this),
            new SheetMusicPage(this),
            new LessonsPage(this),
            new CreateMusicPage(this),
            new JamPage(this),
        };
    }

    public IReadOnlyList<TuneSitePage> Pages => _pages;

    public T GetPage<T>() where T : TuneSitePage => _pages.OfType<T>().First();

    /// <summary>The page whose path is the first part of a deep link's path ("" is the home page).</summary>
    public TuneSitePage GetPage(string firstPart) => _pages.FirstOrDefault(p => p.Path == (firstPart ?? ""));
}
