using System;
using IZ.Core.Contexts;
using Veldetro.Core.Sitemap.Auths;

namespace Veldetro.Core.Sitemap;

/// <summary>
/// What the app shows for an error reason (a warning's title and message) and where it sends the user.
/// </summary>
public static class TuneErrorReasons
{
    public static Tuple<string, string> GetWarning(TuneErrorReason reason, IZContext context) => reason switch
    {
        TuneErrorReason.Unauthorized => Tuple.Create("Log In", "Please log in to continue."),
        TuneErrorReason.UsageCap => Tuple.Create("Daily Limit", "You have reached today's free practice time. Subscribe to keep playing."),
        _ => null,
    };

    public static TuneDeepLink GetDeepLink(TuneErrorReason reason, IZContext context) => reason switch
    {
        TuneErrorReason.Unauthorized => GetAuthPage<LoginAuthPage>(context),
        TuneErrorReason.UsageCap => GetAuthPage<SubscribeAuthPage>(context),
        _ => null,
    };

    private static TuneDeepLink GetAuthPage<T>(IZContext context) where T : AuthSubPage
        => context.GetRequiredService<TuneSitemap>().GetPage<AuthPage>().GetSubPage<T>().GetTuneDeepLink();
}
