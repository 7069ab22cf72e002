/*
 * Implements IServiceProvider over two containers. A fixed set of service types is answered
 * directly from app singletons or with null. Other types are resolved first from the app's Zenject
 * container, unless their full name contains "Microsoft" or they appear in MicrosoftTypes. Those
 * types, and any type Zenject fails to resolve, go to a Microsoft.Extensions.DependencyInjection
 * provider built by BindServices, which must run first because GetService throws until then. A
 * failure in both containers is logged and rethrown as an ArgumentException naming the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using IZ.Core.Api;
using IZ.Core.Api.Fragments;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Navigation;
using IZ.P2P.Packets;
using Lib.Users;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using Veldetro.Client;
using Veldetro.Core;
using Veldetro.Core.Auth;
using Veldetro.Core.Clients;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Synths;
using Veldetro.Midi.Synth;
using Veldetro.Midi.Synth.Sfizz;

namespace Lib
{
    public class ZenjectServiceProvider : IServiceProvider
    {
        /// <summary>
        /// Built from the service collection in BindServices and null until then.
        /// </summary>
        private IServiceProvider _provider;
        
        /// <summary>
        /// Read on every access, so resolution uses whatever container the app singleton holds at
        /// call time.
        /// </summary>
        private Zenject.DiContainer Container => TuneUnityApp.Singleton.DiContainer;

        internal ZenjectServiceProvider()
        {
            
        }
        
        public IServiceProvider BindServices(IServiceCollection fromCollection)
        {
            return _provider = fromCollection.BuildServiceProvider();
        }
        
        public object GetService(Type serviceType)
        {
            if (_provider == null) throw new ArgumentException("Zenject not bound");
            
            // Resolving to null leaves callers with no parameter converter and no metrics
            // implementation.
            if (serviceType == typeof(IParameterConverter))
            {
                return null;
            }
            if (serviceType == typeof(IZ.Core.Observability.Metrics.IZMetrics))
            {
                return null;
            }
            // Returning this instance keeps dependents on the combined lookup instead of the
            // Microsoft provider alone.
            if (serviceType == typeof(IServiceProvider))
            {
                return this;
            }
            if (serviceType == typeof(IZClientCache))
            {
                return TuneUnity.Singleton.Me.Cache;
            }
            if (serviceType == typeof(IServiceScopeFactory))
            {
                return TuneUnity.Singleton;
            }
            if (serviceType == typeof(IDefineSynths))
            {
                return TuneUnity.Singleton.Me.SynthDefCache;
            }
            if (serviceType == typeof(IProvideRootContext))
            {
                return TuneUnityApp.Singleton;
            }
            if (serviceType == typeof(TuneUnityNavigator) || serviceType == typeof(TuneClientNavigator))
            {
                return TuneUnity.Singleton.Navigator;
            }

            // A null FullName counts as not Microsoft. For example, TunePrefs is listed below and
            // skips Zenject, while an unlisted app type tries Zenject first.
            if (!(serviceType.FullName?.Contains("Microsoft") ?? false) && !MicrosoftTypes.Contains(serviceType))
            {
                try
                {
                    return Container.Resolve(serviceType);
                }
                catch (Exception e)
                {
                    // A Zenject failure is only a warning because the Microsoft provider still
                    // gets a chance.
                    ZContexts.Warning(TuneUnityApp.Singleton.Log, e, "[DI] Zenject {type} falling back on Microsoft.DI", serviceType.Name);
                }
            }
            if (_provider == null)
            {
                throw new ArgumentException(serviceType.Name + " not found in Zenject, and provider is not ready!");
            }
            try
            {
                // The Microsoft provider returns null for an unregistered type, so null can come
                // back here without an exception.
                return _provider.GetService(serviceType);
            }
            catch (Exception e)
            {
                ZContexts.Error(TuneUnityApp.Singleton.Log, e, "[DI] Microsoft also failed for {type}", serviceType.Name);
                throw new ArgumentException(serviceType.Name, e);
            }
        }

        /// <summary>
        /// These types are always served by the Microsoft provider, even when Zenject could bind
        /// them.
        /// </summary>
        private static readonly List<Type> MicrosoftTypes = new List<Type>
        {
            typeof(IZDataRepository),
            typeof(ITuneQuery),
            typeof(IServerConnection),
            typeof(IHttpConnection),
            typeof(IOperationStore),
            typeof(IIdentityStore),
            typeof(TuneIdentityStore),
            typeof(TunePrefs),
            typeof(TuneUnityPrefs),
            typeof(TuneClientCache),
            typeof(TuneUnityClientCache),
            typeof(IResultPatcher<JsonDocument>),
            typeof(IFragmentProvider),
            typeof(IZ.Core.Observability.Analytics.IZAnalytics),
            typeof(IZAppSettings),
            typeof(IApiRequestFactory),
            typeof(IZPacketSerializer),
            typeof(TuneClientAppSettings),
            typeof(Sitemap),
            typeof(TuneSitemap),
            typeof(SynthManager),
            typeof(SfizzSynthEngine),
        };
    }
}
