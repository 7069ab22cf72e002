/*
 * Holds app-wide defaults: an A at 440 as the tuning note, 120 beats per minute, and product and
 * domain names. It also adds extension methods that cast an identity's user and session to the
 * app's own types.
 */
using System;
using IZ.Core.Auth;
using Veldetro.Core.Auth;
using Veldetro.Core.Sounds.Notes;
using Veldetro.Core.Users;

namespace Veldetro.Core
{
	using System;
	using IZ.Core;
	using Veldetro.Core.Sounds.Notes;

	public static class TuneEnv
	{
		public static NotePitch TuningNote { get; set; } = new TuningNote(null, NoteName.A, 440);
		public const    string  ProductName = "Chordzy";
		public const    string  DomainName  = "music-app.example";

		public static ushort BpmDefault => (ushort)(120);

		public static TuneUser GetTuneUser(this IZIdentity id)
		{
			// When the cast fails the type is named in the message; a null user leaves that part
			// empty.
			return id.IZUser as TuneUser ??
			       throw new NullReferenceException($"{id.IZUser?.GetType()} is not a TuneUser");
		}

		public static TuneSession GetTuneSession(this IZIdentity id)
		{
			return id.UserSession as TuneSession ??
			       throw new NullReferenceException($"{id.UserSession?.GetType()} is not a TuneSession");
		}


		public static bool IsMinificationEnabled(this ZEnvironment env)
		{
			// True for any environment whose underlying value is above zero.
			return (int)env> 0;
		}
	}
}
