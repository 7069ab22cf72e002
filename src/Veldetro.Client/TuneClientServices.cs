using System;
using Veldetro.Core.Types;
using IZ.Core.Api;
using IZ.Core.Contexts;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using Veldetro.Core.Clients;
using Veldetro.Core.Sitemap;

namespace Veldetro.Client;

/// <summary>
/// The services of a client: one object under several types, the app and its root context, and the api transport.
/// </summary>
public static class TuneClientServices
{
    /// <summary>One <typeparamref name="TB"/> for both types.</summary>
    public static IServiceCollection AddSingletons<TA, TB>(this IServiceCollection services)
        where TA : class where TB : class, TA
        => services.AddSingleton<TB>().AddSingleton<TA>(sp => sp.GetRequiredService<TB>());

    /// <summary>One <typeparamref name="TC"/> for the three types.</summary>
    public static IServiceCollection AddSingletons<TA, TB, TC>(this IServiceCollection services)
        where TA : class where TB : class, TA where TC : class, TB
        => services.AddSingletons<TB, TC>().AddSingleton<TA>(sp => sp.GetRequiredService<TC>());

    /// <summary>The app, its settings, its root context, the sitemap and the context's navigator.</summary>
    public static IServiceCollection AddTuneClient<TApp, TCtx, TNav>(this IServiceCollection services, TApp app, TCtx context)
        where TApp : TuneClientApp where TCtx : TuneClientContext where TNav : TuneClientNavigator
        => services
            .AddSingleton(app).AddSingleton<TuneClientApp>(app).AddSingleton<IZApp>(app)
            .AddSingleton(app.Settings).AddSingleton<IZAppSettings>(app.Settings)
            .AddSingleton(context).AddSingleton<TuneClientContext>(context).AddSingleton<IZRootContext>(context)
            .AddSingleton<IZContext>(context)
            .AddSingleton<TuneSitemap>()
            .AddSingleton(_ => (TNav)context.ClientNavigator);

    /// <summary>The api: the type map the calls are made with, and the connection they are sent through.</summary>
    public static IServiceCollection AddTuneQueries<TConn>(this IServiceCollection services, Func<IServiceProvider, TConn> factory)
        where TConn : class, IHttpConnection
        => services.AddSingleton<IZTypeMap, TuneTypeMap>().AddSingleton<IHttpConnection>(factory);
}
