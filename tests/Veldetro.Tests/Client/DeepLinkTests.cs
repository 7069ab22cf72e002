/*
 * The test builds a small client context whose service provider holds that same context and the
 * sitemap. It then checks how TuneDeepLink.FromPath splits a path into its category, parts and
 * playable id, how links turn back into URLs, and how a link maps to its sitemap page.
 */
using IZ.Core;
using IZ.Core.Contexts;
using Microsoft.Extensions.DependencyInjection;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Sitemap.Auths;
using Veldetro.Core.Sitemap.Lessons;
using Xunit;

namespace Veldetro.Tests.Client;

public class DeepLinkTests
{
    private static IZContext ClientContext()
    {
        IZContext context = null;
        // The factory returns the captured variable only when the context is first resolved, by
        // which time the line below has assigned it, so the context resolves to itself.
        var services = new ServiceCollection().AddSingleton(_ => context).AddSingleton<TuneSitemap>().BuildServiceProvider();
        return context = new ZContext(new ZApp("Chordzy", "127.0.0.1", ZEnvironment.Testing), services);
    }

    [Fact]
    public void APathOpensItsPageWithItsPartsAndPlayable()
    {
        var context = ClientContext();
        var sitemap = context.GetRequiredService<TuneSitemap>();

        var login = TuneDeepLink.FromPath(context, "/auth/login");
        Assert.Equal((TuneSiteCategory.Auth, "auth/login"), (login.Category, login.Path));
        Assert.IsType<LoginAuthPage>(sitemap.GetPage<AuthPage>().GetSubPage(login));
        Assert.Equal("auth/login", sitemap.GetPage<AuthPage>().GetSubPage<LoginAuthPage>().GetTuneDeepLink().ToDeepLinkUrl());

        // The part after "#" becomes the playable id and is not one of the path's parts;
        // ToDeepLinkUrl puts it back after the parts.
        var step = TuneDeepLink.FromPath(context, "lessons/intro/step-2#part-1");
        Assert.Equal(TuneSiteCategory.Lessons, step.Category);
        Assert.Equal(new[] { "lessons", "intro", "step-2" }, step.Parts);
        Assert.Equal("part-1", step.PlayableId);
        Assert.Equal("lessons/intro/step-2#part-1", step.ToDeepLinkUrl());
        Assert.Equal("lessons/intro/complete",
            sitemap.GetPage<LessonsPage>().GetSubPage<LessonCompletePage>().GetDeepLink("intro").ToDeepLinkUrl());

        // An empty path opens the home category, while an unknown first part or a null path gives
        // no link at all.
        Assert.Equal(TuneSiteCategory.Home, TuneDeepLink.FromPath(context, "").Category);
        Assert.Null(TuneDeepLink.FromPath(context, "no-such-page/x"));
        Assert.Null(TuneDeepLink.FromPath(context, null));
    }
}
