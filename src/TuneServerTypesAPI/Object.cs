/*
 * Describes the TuneUser entity to the IZ API type system. A single object descriptor registers
 * one property descriptor for each exposed member, then a set of method descriptors, all built
 * from the same type map. Each property descriptor passes its base class the member name, its
 * camelCase API name, its CLR type, a default, a set of strings, an optional authorization
 * attribute and a final flag. Its constructor then switches settable, observable, inherited or
 * ignored on. GetValue and SetValue read and write a TuneUser after casting the target, throwing
 * NullReferenceException naming the runtime type when it is not one. Value-typed members unbox the
 * incoming value directly, while reference-typed ones use an as-cast, so a mismatched value is
 * stored as null.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Auth;
using IZ.Core.Data;
using Veldetro.Core.Coins;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Meta;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Installs;
using Veldetro.Core.Users.Songs;
using Veldetro.Core.Users.Stats;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users.Instruments;
using Veldetro.Core.Users.WebCams;

namespace Veldetro.Core.Types.Objects
{
	// TuneUserObjectDescriptor
	public class TuneUserObjectDescriptor : ZObjectDescriptor
	{
		/// <summary>
		/// Hands the base descriptor the entity name "TuneUser", the input-type name
		/// "TuneUserInput" and the CLR type TuneUser, plus two false flags and a zero; every
		/// property and method descriptor below is registered against this same type map.
		/// </summary>
		public TuneUserObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "TuneUser", "TuneUserInput", typeof(global::Veldetro.Core.Users.TuneUser), false, false, 0)
		{
			// Registration runs in source order: 39 LoadProperty calls, then 8 LoadMethod calls. A
			// new member needs both its descriptor class and a line here, or this constructor does
			// not register it.
			LoadProperty(new TuneUserObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Email_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Username_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_UsernameLower_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Flags_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_FlagVal_Property(typeMap));
			// MigratedToUser is loaded before its id, whereas LastAddressId is loaded before
			// LastAddress further down; keep this in mind if anything relies on member order.
			LoadProperty(new TuneUserObjectDescriptor_MigratedToUser_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_MigratedToUserId_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Role_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Coins_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_LastActiveAt_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_CreatedAt_Property(typeMap));
			// UserId is registered like the rest even though its descriptor is ignored for input
			// and output and has no setter.
			LoadProperty(new TuneUserObjectDescriptor_UserId_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Instruments_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_WebCams_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Installs_Property(typeMap));
			// CurrentRequestInstall sits next to Installs but is flagged ignored for both input
			// and output in its own constructor.
			LoadProperty(new TuneUserObjectDescriptor_CurrentRequestInstall_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_CoinTransactions_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_LastAddressId_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_LastAddress_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_UploadedScores_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_ScoreHistories_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Favorites_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_SetLists_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_PracticePlans_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_ActivePracticePlans_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Lessons_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Skills_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_InstrumentTypes_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_ActiveSubscriptions_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_TimeZone_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Stats_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new TuneUserObjectDescriptor_Context_Property(typeMap));
			// Method descriptors follow all properties. Several share a noun with a property
			// (Instruments, WebCams, UploadedScores, ActivePracticePlans, Lessons, Skills,
			// ActiveSubscriptions, Stats) but are separate registrations.
			LoadMethod(new TuneUserObjectDescriptor_GetInstruments_Method(typeMap));
			LoadMethod(new TuneUserObjectDescriptor_GetWebCams_Method(typeMap));
			LoadMethod(new TuneUserObjectDescriptor_GetUploadedScores_Method(typeMap));
			LoadMethod(new TuneUserObjectDescriptor_GetActivePracticePlans_Method(typeMap));
			LoadMethod(new TuneUserObjectDescriptor_GetLessons_Method(typeMap));
			LoadMethod(new TuneUserObjectDescriptor_GetSkills_Method(typeMap));
			LoadMethod(new TuneUserObjectDescriptor_GetActiveSubscriptions_Method(typeMap));
			LoadMethod(new TuneUserObjectDescriptor_GetStats_Method(typeMap));
		}
	}

	// TuneUserObjectDescriptor_Id_Property
	public class TuneUserObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Id gets an empty string set, no authorization attribute and a false final flag.
		/// </summary>
		public TuneUserObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			// Id is the only property in this file marked inherited; it is also settable and
			// observable.
			IsInherited = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			// The as-cast yields null for any non-TuneUser, and the ?? throw turns that into a
			// NullReferenceException whose message names the actual type. A null o also ends in
			// NullReferenceException, raised earlier by o.GetType() while the message is being
			// built.
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Id;
		}

		/// <summary>
		/// A string cast accepts null or any string; any other boxed type throws
		/// InvalidCastException before the assignment, leaving Id as it was.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Id = (string)val;
		}
	}

	// TuneUserObjectDescriptor_Email_Property
	public class TuneUserObjectDescriptor_Email_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Email is the only property here given an authorization attribute, ApiAuthorizeAttribute
		/// with ZPolicy.CurrentUser, together with the set {"Me"} and a true final flag.
		/// </summary>
		public TuneUserObjectDescriptor_Email_Property(IZTypeMap typeMap) : base(typeMap, "Email", "email", typeof(string), null, new HashSet<string>() { "Me" }, new ApiAuthorizeAttribute(ZPolicy.CurrentUser), true)
		{
			// Email is settable but, unlike Id and Username, not marked observable.
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Email;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Email = (string)val;
		}
	}

	// TuneUserObjectDescriptor_Username_Property
	public class TuneUserObjectDescriptor_Username_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Username is settable and observable, like Id and Role.
		/// </summary>
		public TuneUserObjectDescriptor_Username_Property(IZTypeMap typeMap) : base(typeMap, "Username", "username", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Username;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Username = (string)val;
		}
	}

	// TuneUserObjectDescriptor_UsernameLower_Property
	public class TuneUserObjectDescriptor_UsernameLower_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// UsernameLower is read and written as its own member; its SetValue does not touch
		/// Username, and Username's SetValue does not touch it.
		/// </summary>
		public TuneUserObjectDescriptor_UsernameLower_Property(IZTypeMap typeMap) : base(typeMap, "UsernameLower", "usernameLower", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).UsernameLower;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).UsernameLower = (string)val;
		}
	}

	// TuneUserObjectDescriptor_Flags_Property
	public class TuneUserObjectDescriptor_Flags_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Flags is typed as the TuneUserFlag enum and passes null as its default, whereas FlagVal
		/// below is a uint with default 0.
		/// </summary>
		public TuneUserObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(global::Veldetro.Core.Users.TuneUserFlag), null, new HashSet<string>(), null, false)
		{
			// Flags is the one member marked only output-ignored; it keeps IsSettable, so SetValue
			// stays available for it.
			IsOutputIgnored = true;
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Flags;
		}

		/// <summary>
		/// Unboxes to the enum type; a null value makes the unbox throw NullReferenceException
		/// instead of storing a default.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Flags = (global::Veldetro.Core.Users.TuneUserFlag)val;
		}
	}

	// TuneUserObjectDescriptor_FlagVal_Property
	public class TuneUserObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// FlagVal is a plain uint, stored and written independently of Flags by these descriptors.
		/// </summary>
		public TuneUserObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(uint), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).FlagVal;
		}

		/// <summary>
		/// (uint)val is an unbox, not a numeric conversion: a boxed int such as 5 throws
		/// InvalidCastException even though 5 fits a uint, so the caller must supply a boxed uint.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).FlagVal = (uint)val;
		}
	}

	// TuneUserObjectDescriptor_MigratedToUser_Property
	public class TuneUserObjectDescriptor_MigratedToUser_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// MigratedToUser refers back to the TuneUser type itself. Its final flag is true, as for
		/// MigratedToUserId, LastAddressId, LastAddress, CurrentRequestInstall and Email.
		/// </summary>
		public TuneUserObjectDescriptor_MigratedToUser_Property(IZTypeMap typeMap) : base(typeMap, "MigratedToUser", "migratedToUser", typeof(global::Veldetro.Core.Users.TuneUser), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).MigratedToUser;
		}

		/// <summary>
		/// Because of the as-cast, any value that is not a TuneUser, for example an id string, is
		/// stored as null rather than raising an error.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).MigratedToUser = val as global::Veldetro.Core.Users.TuneUser;
		}
	}

	// TuneUserObjectDescriptor_MigratedToUserId_Property
	public class TuneUserObjectDescriptor_MigratedToUserId_Property : ZPropertyDescriptor
	{
		public TuneUserObjectDescriptor_MigratedToUserId_Property(IZTypeMap typeMap) : base(typeMap, "MigratedToUserId", "migratedToUserId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).MigratedToUserId;
		}

		/// <summary>
		/// Writes only the id; MigratedToUser is not loaded or cleared by this setter, so keep the
		/// two in step when changing either.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).MigratedToUserId = (string)val;
		}
	}

	// TuneUserObjectDescriptor_Role_Property
	public class TuneUserObjectDescriptor_Role_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Role uses ZUserRole from the IZ auth namespace rather than a Veldetro type, and is
		/// settable and observable.
		/// </summary>
		public TuneUserObjectDescriptor_Role_Property(IZTypeMap typeMap) : base(typeMap, "Role", "role", typeof(global::IZ.Core.Auth.ZUserRole), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Role;
		}

		/// <summary>
		/// The value must be a boxed ZUserRole; null fails the unbox with NullReferenceException.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Role = (global::IZ.Core.Auth.ZUserRole)val;
		}
	}

	// TuneUserObjectDescriptor_Coins_Property
	public class TuneUserObjectDescriptor_Coins_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Coins is a uint with default 0, so it holds no negative balance; a write that unboxes
		/// anything other than a uint throws.
		/// </summary>
		public TuneUserObjectDescriptor_Coins_Property(IZTypeMap typeMap) : base(typeMap, "Coins", "coins", typeof(uint), 0, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		/// <summary>
		/// Returns the uint boxed as object, so callers receive a boxed UInt32, not an Int32.
		/// </summary>
		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Coins;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Coins = (uint)val;
		}
	}

	// TuneUserObjectDescriptor_LastActiveAt_Property
	public class TuneUserObjectDescriptor_LastActiveAt_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// LastActiveAt passes null as its default even though DateTime is a value type; calling
		/// SetValue with null would throw while unboxing.
		/// </summary>
		public TuneUserObjectDescriptor_LastActiveAt_Property(IZTypeMap typeMap) : base(typeMap, "LastActiveAt", "lastActiveAt", typeof(DateTime), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).LastActiveAt;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).LastActiveAt = (DateTime)val;
		}
	}

	// TuneUserObjectDescriptor_CreatedAt_Property
	public class TuneUserObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// CreatedAt is handled like LastActiveAt: settable, null default, unboxed as DateTime on
		/// write.
		/// </summary>
		public TuneUserObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).CreatedAt;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).CreatedAt = (DateTime)val;
		}
	}

	// TuneUserObjectDescriptor_UserId_Property
	public class TuneUserObjectDescriptor_UserId_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// UserId has neither IsSettable nor a SetValue override and is ignored for input and
		/// output, so this descriptor offers only GetValue.
		/// </summary>
		public TuneUserObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			// Reads UserId, which these descriptors treat as a separate member from Id.
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).UserId;
		}
	}

	// TuneUserObjectDescriptor_Instruments_Property
	public class TuneUserObjectDescriptor_Instruments_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The set {null, "Me"} holds a null entry, which HashSet&lt;string&gt; permits.
		/// Instruments and WebCams are the only properties with it; Email, UploadedScores and
		/// ActivePracticePlans use {"Me"} alone.
		/// </summary>
		public TuneUserObjectDescriptor_Instruments_Property(IZTypeMap typeMap) : base(typeMap, "Instruments", "instruments", typeof(List<global::Veldetro.Core.Users.Instruments.UserInstrument>), null, new HashSet<string>() { null, "Me" }, null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Instruments;
		}

		/// <summary>
		/// Replaces the whole list reference; a value of another list type, such as
		/// List&lt;object&gt;, becomes null through the as-cast.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Instruments = val as List<global::Veldetro.Core.Users.Instruments.UserInstrument>;
		}
	}

	// TuneUserObjectDescriptor_WebCams_Property
	public class TuneUserObjectDescriptor_WebCams_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// WebCams mirrors Instruments: a settable list with the same {null, "Me"} set and no
		/// authorization attribute.
		/// </summary>
		public TuneUserObjectDescriptor_WebCams_Property(IZTypeMap typeMap) : base(typeMap, "WebCams", "webCams", typeof(List<global::Veldetro.Core.Users.WebCams.UserWebCam>), null, new HashSet<string>() { null, "Me" }, null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).WebCams;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).WebCams = val as List<global::Veldetro.Core.Users.WebCams.UserWebCam>;
		}
	}

	// TuneUserObjectDescriptor_Installs_Property
	public class TuneUserObjectDescriptor_Installs_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Installs keeps an empty set, unlike Instruments and WebCams, though all three are
		/// settable lists.
		/// </summary>
		public TuneUserObjectDescriptor_Installs_Property(IZTypeMap typeMap) : base(typeMap, "Installs", "installs", typeof(List<global::Veldetro.Core.Users.Installs.UserInstall>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Installs;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Installs = val as List<global::Veldetro.Core.Users.Installs.UserInstall>;
		}
	}

	// TuneUserObjectDescriptor_CurrentRequestInstall_Property
	public class TuneUserObjectDescriptor_CurrentRequestInstall_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// CurrentRequestInstall is ignored for input and output yet still settable, unlike UserId,
		/// so SetValue stays available to code that uses the descriptor directly.
		/// </summary>
		public TuneUserObjectDescriptor_CurrentRequestInstall_Property(IZTypeMap typeMap) : base(typeMap, "CurrentRequestInstall", "currentRequestInstall", typeof(global::Veldetro.Core.Users.Installs.UserInstall), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).CurrentRequestInstall;
		}

		/// <summary>
		/// Any value that is not a UserInstall is stored as null.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).CurrentRequestInstall = val as global::Veldetro.Core.Users.Installs.UserInstall;
		}
	}

	// TuneUserObjectDescriptor_CoinTransactions_Property
	public class TuneUserObjectDescriptor_CoinTransactions_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// CoinTransactions is a settable list next to the uint Coins total; setting either here
		/// leaves the other unchanged.
		/// </summary>
		public TuneUserObjectDescriptor_CoinTransactions_Property(IZTypeMap typeMap) : base(typeMap, "CoinTransactions", "coinTransactions", typeof(List<global::Veldetro.Core.Coins.CoinTransaction>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).CoinTransactions;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).CoinTransactions = val as List<global::Veldetro.Core.Coins.CoinTransaction>;
		}
	}

	// TuneUserObjectDescriptor_LastAddressId_Property
	public class TuneUserObjectDescriptor_LastAddressId_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// LastAddressId and LastAddress are separate descriptors; writing one leaves the other
		/// untouched.
		/// </summary>
		public TuneUserObjectDescriptor_LastAddressId_Property(IZTypeMap typeMap) : base(typeMap, "LastAddressId", "lastAddressId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).LastAddressId;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).LastAddressId = (string)val;
		}
	}

	// TuneUserObjectDescriptor_LastAddress_Property
	public class TuneUserObjectDescriptor_LastAddress_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// LastAddress is an IpAddress from the Meta namespace and, being a reference type, is
		/// written with an as-cast.
		/// </summary>
		public TuneUserObjectDescriptor_LastAddress_Property(IZTypeMap typeMap) : base(typeMap, "LastAddress", "lastAddress", typeof(global::Veldetro.Core.Meta.IpAddress), null, new HashSet<string>(), null, true)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).LastAddress;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).LastAddress = val as global::Veldetro.Core.Meta.IpAddress;
		}
	}

	// TuneUserObjectDescriptor_UploadedScores_Property
	public class TuneUserObjectDescriptor_UploadedScores_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// UploadedScores carries {"Me"} like Email, but with no authorization attribute and a
		/// false final flag.
		/// </summary>
		public TuneUserObjectDescriptor_UploadedScores_Property(IZTypeMap typeMap) : base(typeMap, "UploadedScores", "uploadedScores", typeof(List<global::Veldetro.Core.Songs.Scores.Score>), null, new HashSet<string>() { "Me" }, null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).UploadedScores;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).UploadedScores = val as List<global::Veldetro.Core.Songs.Scores.Score>;
		}
	}

	// TuneUserObjectDescriptor_ScoreHistories_Property
	public class TuneUserObjectDescriptor_ScoreHistories_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// ScoreHistories and the two practice-plan lists use types from the
		/// Grading.PracticePlanning namespace.
		/// </summary>
		public TuneUserObjectDescriptor_ScoreHistories_Property(IZTypeMap typeMap) : base(typeMap, "ScoreHistories", "scoreHistories", typeof(List<global::Veldetro.Core.Grading.PracticePlanning.UserScoreHistory>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).ScoreHistories;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).ScoreHistories = val as List<global::Veldetro.Core.Grading.PracticePlanning.UserScoreHistory>;
		}
	}

	// TuneUserObjectDescriptor_Favorites_Property
	public class TuneUserObjectDescriptor_Favorites_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Favorites and SetLists both take element types from the Users.Songs namespace and are
		/// plain settable lists with empty sets.
		/// </summary>
		public TuneUserObjectDescriptor_Favorites_Property(IZTypeMap typeMap) : base(typeMap, "Favorites", "favorites", typeof(List<global::Veldetro.Core.Users.Songs.UserFavorite>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Favorites;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).Favorites = val as List<global::Veldetro.Core.Users.Songs.UserFavorite>;
		}
	}

	// TuneUserObjectDescriptor_SetLists_Property
	public class TuneUserObjectDescriptor_SetLists_Property : ZPropertyDescriptor
	{
		public TuneUserObjectDescriptor_SetLists_Property(IZTypeMap typeMap) : base(typeMap, "SetLists", "setLists", typeof(List<global::Veldetro.Core.Users.Songs.UserSetList>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).SetLists;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).SetLists = val as List<global::Veldetro.Core.Users.Songs.UserSetList>;
		}
	}

	// TuneUserObjectDescriptor_PracticePlans_Property
	public class TuneUserObjectDescriptor_PracticePlans_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// PracticePlans and ActivePracticePlans share the element type UserPracticePlan but are
		/// separate members; only ActivePracticePlans carries {"Me"}.
		/// </summary>
		public TuneUserObjectDescriptor_PracticePlans_Property(IZTypeMap typeMap) : base(typeMap, "PracticePlans", "practicePlans", typeof(List<global::Veldetro.Core.Grading.PracticePlanning.UserPracticePlan>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).PracticePlans;
		}

		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).PracticePlans = val as List<global::Veldetro.Core.Grading.PracticePlanning.UserPracticePlan>;
		}
	}

	// TuneUserObjectDescriptor_ActivePracticePlans_Property
	public class TuneUserObjectDescriptor_ActivePracticePlans_Property : ZPropertyDescriptor
	{
		public TuneUserObjectDescriptor_ActivePracticePlans_Property(IZTypeMap typeMap) : base(typeMap, "ActivePracticePlans", "activePracticePlans", typeof(List<global::Veldetro.Core.Grading.PracticePlanning.UserPracticePlan>), null, new HashSet<string>() { "Me" }, null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).ActivePracticePlans;
		}

		/// <summary>
		/// Assigns ActivePracticePlans alone; PracticePlans is not touched here, and a value of
		/// another list type is stored as null.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as global::Veldetro.Core.Users.TuneUser ?? throw new NullReferenceException($"{o.GetType()} is not a TuneUser")).ActivePracticePlans = val as List<global::Veldetro.Core.Grading.PracticePlanning.UserPracticePlan>;
		}
	}
}
