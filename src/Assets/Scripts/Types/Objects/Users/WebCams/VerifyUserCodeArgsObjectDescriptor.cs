/*
 * Describes VerifyUserCodeArgs to an IZTypeMap. The descriptor constructor registers seven
 * property descriptors through LoadProperty. Each property class reads one member of the cast
 * target, and Code, UserId and Context also write theirs. A target that is not a
 * VerifyUserCodeArgs throws NullReferenceException naming its runtime type, and a null target
 * throws the same exception type from o.GetType(). Code and UserId are the only properties set
 * with neither ignore flag.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api.Types;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using IZ.Core.Observability.Logging;
namespace Veldetro.Core.Types.Objects
{
	public class VerifyUserCodeArgsObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
		/// <summary>
		/// Passes the type name, the input type name and typeof(VerifyUserCodeArgs) to the base,
		/// then calls LoadProperty once for each of the seven properties defined below, in this
		/// order.
		/// </summary>
		public VerifyUserCodeArgsObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "VerifyUserCodeArgs", "VerifyUserCodeArgsInput", typeof(VerifyUserCodeArgs), false, false, 0) {
			LoadProperty(new VerifyUserCodeArgsObjectDescriptor_Code_Property(typeMap));
			LoadProperty(new VerifyUserCodeArgsObjectDescriptor_UserId_Property(typeMap));
			LoadProperty(new VerifyUserCodeArgsObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new VerifyUserCodeArgsObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new VerifyUserCodeArgsObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new VerifyUserCodeArgsObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new VerifyUserCodeArgsObjectDescriptor_Context_Property(typeMap));
		}
	}

	public class VerifyUserCodeArgsObjectDescriptor_Code_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Code passes true as the final flag while UserId passes false; both are settable with a
		/// null default and an empty set.
		/// </summary>
		public VerifyUserCodeArgsObjectDescriptor_Code_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Code", "code", typeof(string), null, new HashSet<string>(), null, true) {
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).Code;
		/// <summary>
		/// (string)val lets null through and throws InvalidCastException for a non-string, so Code
		/// ends up holding either a string or null.
		/// </summary>
		public override void SetValue(object o, object val) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).Code = (string)val;
	}

	public class VerifyUserCodeArgsObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Unlike the UserWebCam UserId descriptor, this one sets neither IsInherited nor
		/// IsObservable and passes an empty set instead of "Full".
		/// </summary>
		public VerifyUserCodeArgsObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>(), null, false) {
			IsSettable = true;
		}
		public override object GetValue(object o) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).UserId;
		/// <summary>
		/// Uses the same string cast as Code: null passes, and any other type throws
		/// InvalidCastException.
		/// </summary>
		public override void SetValue(object o, object val) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).UserId = (string)val;
	}

	public class VerifyUserCodeArgsObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public VerifyUserCodeArgsObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false) {
			// Uuid, EventProperties, EventTags and Log set both ignore flags and IsInherited and
			// override only GetValue, so this file gives them no write path.
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).Uuid;
	}

	public class VerifyUserCodeArgsObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// EventProperties and EventTags are typed Dictionary&lt;string, object&gt;.
		/// </summary>
		public VerifyUserCodeArgsObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		/// <summary>
		/// Returns the target's dictionary as its property yields it; nothing here copies it.
		/// </summary>
		public override object GetValue(object o) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).EventProperties;
	}

	public class VerifyUserCodeArgsObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		public VerifyUserCodeArgsObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).EventTags;
	}

	public class VerifyUserCodeArgsObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Log exposes the target's IZLogger through a getter only.
		/// </summary>
		public VerifyUserCodeArgsObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).Log;
	}

	public class VerifyUserCodeArgsObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
		/// <summary>
		/// Context is the only ignored member in this file that is also settable.
		/// </summary>
		public VerifyUserCodeArgsObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false) {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}
		public override object GetValue(object o) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).Context;
		/// <summary>
		/// val as IZContext stores null for a value that does not implement IZContext rather than
		/// throwing.
		/// </summary>
		public override void SetValue(object o, object val) => (o as VerifyUserCodeArgs ?? throw new NullReferenceException($"{o.GetType()} is not a {nameof(VerifyUserCodeArgs)}")).Context = val as IZContext;
	}

}
