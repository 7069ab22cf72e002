namespace Veldetro.Core.Sitemap;

/// <summary>
/// The sections of the site (and app): the first part of a deep link's path names one.
/// </summary>
public enum TuneSiteCategory
{
    Home,
    Auth,
    Account,
    Admin,
    About,
    Help,
    Contact,
    Install,
    Exercises,
    SheetMusic,
    Lessons,
    CreateMusic,
    Jam,
}
