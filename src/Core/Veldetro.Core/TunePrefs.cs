/*
 * Typed preferences built on the abstract string Get and Set that a subclass supplies. Objects are
 * stored as JSON, enum flags as decimal numbers and the return link as a URL string. A null value
 * reaches Set as null. LoadStoredSession joins the stored session, the user data and the
 * installation into a TuneSession.
 */
using System;
using IZ.Core;
using IZ.Core.Assets;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;
using IZ.Core.Utils;
using Veldetro.Core.Auth;
using Veldetro.Core.Sitemap;
using Veldetro.Core.Users;

namespace Veldetro.Core
{
	using System;
	using IZ.Core;
	using IZ.Core.Auth;
	using IZ.Core.Contexts;
	using IZ.Core.Json;
	using Sitemap;
	using Veldetro.Core.Auth;
	using Veldetro.Core.Users;

	public abstract class TunePrefs : LogicBase
	{
		public IZ.Core.Auth.StoredSession Session
		{
			get => GetJson<IZ.Core.Auth.StoredSession>(nameof(Session));
			set
			{
				SetJson(nameof(Session), value);
				Log.Information("[SESSION] stored {hasSession}", value != null);
			}
		}
		public TuneUser CurrentUserData
		{
			get =>  GetJson<TuneUser>(nameof(CurrentUserData));
			// Serialized with the "Me" API format, while the other JSON values use default
			// options.
			set => SetJson(nameof(CurrentUserData), value, "Me");
		}

		public IZ.Core.Auth.Installation Install
		{
			get => GetJson<IZ.Core.Auth.Installation>(nameof(Install));
			set => SetJson(nameof(Install), value);
		}

		public IZ.Core.Auth.LastLoginInfo LastLogin
		{
			get => GetJson<IZ.Core.Auth.LastLoginInfo>(nameof(LastLogin));
			set => SetJson(nameof(LastLogin), value);
		}

		TuneDeepLink _afterLoginReturnTo;
		public TuneDeepLink AfterLoginReturnTo
		{
			// The value is cached after the first read, so later reads skip the store; when
			// FromPath yields null, the lookup runs again on each get.
			get => _afterLoginReturnTo ??= TuneDeepLink.FromPath(Context, Get(nameof(AfterLoginReturnTo)));
			set {
				_afterLoginReturnTo = value;
				Set(nameof(AfterLoginReturnTo), value?.ToDeepLinkUrl());
			}
		}
		public TuneFtuiFlags FtuiFlags
		{
			get => GetEnum(nameof(FtuiFlags), TuneFtuiFlags.None);
			// Stored as the numeric value, so flags worth 5 are saved as "5" and read back by
			// GetEnum as a ulong.
			set => SetEnum(nameof(FtuiFlags), (ulong)value);
		}
		public          bool                                UseMemoryCache => false;

		protected abstract string Get(string key, string? defaultValue = null);
		protected abstract void Set(string key, string? val);
		public abstract void ClearCache();

		public virtual void OnSessionChange(IZ.Core.Auth.IZSession newSession) { }
		protected TunePrefs(IZContext context) : base(context){}


		public TuneSession LoadStoredSession(Installation install)
		{
			// Returns null when no session is stored; user data is read as is and can be null.
			if (Session != null) {
				return TuneSession.ForStoredSession(Session, CurrentUserData, install);
			}

			return null;
		}
		protected void SetEnum(string key, ulong val) => Set(key, val.ToString());

		public  abstract ZTask                        Startup();

		protected T GetEnum<T>(string key, T defaultValue) where T : struct, Enum
		{
			var s = Get(key);
			// Missing, blank or non-numeric text gives the default instead of throwing.
			if(string.IsNullOrWhiteSpace(s)){
				return defaultValue;
			}
			if(!ulong.TryParse(s, out var vAsUlong)){
				return defaultValue;
			}
			// A number that matches no member is still converted, since Enum.ToObject accepts any
			// value.
			return (T)Enum.ToObject(typeof(T), vAsUlong);
		}

		protected T GetJson<T>(string key) where T: class
		{
			var json = Get(key, null);
			// Missing or blank text gives null. A deserialization error is logged and also gives
			// null, so callers cannot tell a bad value from an absent one.
			if (string.IsNullOrWhiteSpace(json)) {
				return default;
			}
			try {
				return ZJson.DeserializeObject<T>(Context, json);
			} catch (Exception e) {
				Log.Error(e, "[PREFS] failed to deserialize {key}", key); 
				return default;
			}
		}
		protected void SetJson<T>(string key, T val, string? format = null) where T : class
		{
			Set(key, val == null ? null : ZJson.SerializeObject(val, string.IsNullOrWhiteSpace(format) ? new ZJsonSerializationOpts() : new ZJsonSerializationOpts()
				{ApiFormat = format}));
		}
	}
}
