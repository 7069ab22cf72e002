/*
 * Describes UserWebCam members to an IZTypeMap. Each property class reads one UserWebCam member,
 * writing it too where it overrides SetValue, and one method class exposes GetUser as a
 * parameterless query. Every accessor casts the untyped target with as and throws
 * NullReferenceException naming the runtime type when the cast fails; a null target also throws
 * NullReferenceException, from o.GetType(). Setters differ in how they convert val: explicit casts
 * throw on an incompatible type, while as conversions store null instead. Members set with both
 * ignore flags and no SetValue have only a getter here.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Users;
using Veldetro.Core.Users.WebCams;
namespace Veldetro.Core.Types.Objects
{

	public class UserWebCamObjectDescriptor_InstallId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// InstallId is settable with a null default and an empty set.
		/// </summary>
		public UserWebCamObjectDescriptor_InstallId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstallId", "installId", typeof(string), null, new HashSet<string>(), null, false) {
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).InstallId;
		/// <summary>
		/// (string)val lets null through and throws InvalidCastException for any non-string value.
		/// </summary>
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).InstallId = (string)val;
	}

	public class UserWebCamObjectDescriptor_Resolutions_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Resolutions passes a set holding a single null entry and true as the final flag, the
		/// same arguments Resolution uses; ResolutionsArr and ResolutionStr pass an empty set with
		/// true.
		/// </summary>
		public UserWebCamObjectDescriptor_Resolutions_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Resolutions", "resolutions", typeof(List<WebCamResolution>), null, new HashSet<string>() { null }, null, true) {
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).Resolutions;
		/// <summary>
		/// val as List&lt;WebCamResolution&gt; hands the same list reference to the setter; any
		/// other type, such as an array or a differently typed list, becomes null.
		/// </summary>
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).Resolutions = val as List<WebCamResolution>;
	}

	public class UserWebCamObjectDescriptor_ResolutionsArr_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// ResolutionsArr is typed string, not an array, so its setter uses a (string) cast like
		/// the other string members.
		/// </summary>
		public UserWebCamObjectDescriptor_ResolutionsArr_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ResolutionsArr", "resolutionsArr", typeof(string), null, new HashSet<string>(), null, true) {
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).ResolutionsArr;
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).ResolutionsArr = (string)val;
	}

	public class UserWebCamObjectDescriptor_Resolution_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public UserWebCamObjectDescriptor_Resolution_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Resolution", "resolution", typeof(WebCamResolution), null, new HashSet<string>() { null }, null, true) {
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).Resolution;
		/// <summary>
		/// as WebCamResolution turns a wrong-typed value into null instead of throwing.
		/// </summary>
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).Resolution = val as WebCamResolution;
	}

	public class UserWebCamObjectDescriptor_ResolutionStr_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// ResolutionStr is a plain string member, settable, with the same empty set and true flag
		/// as ResolutionsArr.
		/// </summary>
		public UserWebCamObjectDescriptor_ResolutionStr_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ResolutionStr", "resolutionStr", typeof(string), null, new HashSet<string>(), null, true) {
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).ResolutionStr;
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).ResolutionStr = (string)val;
	}

	public class UserWebCamObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public UserWebCamObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime), null, new HashSet<string>(), null, false) {
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).CreatedAt;
		/// <summary>
		/// (DateTime)val unboxes, so null throws NullReferenceException and any non-DateTime throws
		/// InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).CreatedAt = (DateTime)val;
	}

	public class UserWebCamObjectDescriptor_UpdatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// UpdatedAt is DateTime? and passes true as the final flag, where CreatedAt passes false.
		/// </summary>
		public UserWebCamObjectDescriptor_UpdatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UpdatedAt", "updatedAt", typeof(DateTime?), null, new HashSet<string>(), null, true) {
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).UpdatedAt;
		/// <summary>
		/// val as DateTime? yields the date for a boxed DateTime and null for null or any other
		/// type, so a wrong-typed value clears UpdatedAt rather than throwing.
		/// </summary>
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).UpdatedAt = val as DateTime?;
	}

	public class UserWebCamObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// UserId, User and the GetUser method all pass a set containing "Full"; UserId is the only
		/// property in this file that also sets IsObservable.
		/// </summary>
		public UserWebCamObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>() { "Full" }, null, false) {
			IsSettable = true;
			IsInherited = true;
			IsObservable = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).UserId;
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).UserId = (string)val;
	}

	public class UserWebCamObjectDescriptor_User_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// User is typed TuneUser and is settable and inherited, like UserId, but not observable.
		/// </summary>
		public UserWebCamObjectDescriptor_User_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(TuneUser), null, new HashSet<string>() { "Full" }, null, false) {
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).User;
		/// <summary>
		/// val as TuneUser stores null for any value that is not a TuneUser.
		/// </summary>
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).User = val as TuneUser;
	}

	public class UserWebCamObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// KeyId, ItemId, Uuid, EventProperties, EventTags and Log all set both ignore flags plus
		/// IsInherited and override only GetValue; KeyId is the only one of them that passes true
		/// as the final flag.
		/// </summary>
		public UserWebCamObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).KeyId;
	}

	public class UserWebCamObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// ItemId is read-only here and passes false as the final flag, unlike KeyId.
		/// </summary>
		public UserWebCamObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).ItemId;
	}

	public class UserWebCamObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Uuid follows the same read-only, ignored and inherited pattern as ItemId.
		/// </summary>
		public UserWebCamObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).Uuid;
	}

	public class UserWebCamObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// EventProperties and EventTags are both typed Dictionary&lt;string, object&gt;, and
		/// GetValue returns whatever the target's property yields, with no copy made here.
		/// </summary>
		public UserWebCamObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).EventProperties;
	}

	public class UserWebCamObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public UserWebCamObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).EventTags;
	}

	public class UserWebCamObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Log exposes the target's IZLogger through a getter only.
		/// </summary>
		public UserWebCamObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).Log;
	}

	public class UserWebCamObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Context sets both ignore flags yet is also settable, and unlike the read-only ignored
		/// members above it overrides SetValue.
		/// </summary>
		public UserWebCamObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).Context;
		/// <summary>
		/// val as IZContext stores null for any value that does not implement IZContext rather than
		/// throwing.
		/// </summary>
		public override void SetValue(object o, object val) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).Context = val as IZContext;
	}

	public class UserWebCamObjectDescriptor_GetUser_Method : IZ.Core.Api.Types.ZMethodDescriptor {
		/// <summary>
		/// Registered with ApiExecutionType.Query, an empty parameter list, return type
		/// IZResult&lt;TuneUser&gt; and the same "Full" set as UserId and User.
		/// </summary>
		public UserWebCamObjectDescriptor_GetUser_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetUser", IZ.Core.Api.ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<TuneUser>), new HashSet<string>() { "Full" }, null, false) {
		}
		/// <summary>
		/// Invoke ignores both context and args, so any arguments passed are dropped, and returns
		/// the result of GetUser on the cast target directly.
		/// </summary>
		public override object Invoke(IZContext context, object o, params object[] args) => (o as UserWebCam ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserWebCam)}")).GetUser();
	}

}
