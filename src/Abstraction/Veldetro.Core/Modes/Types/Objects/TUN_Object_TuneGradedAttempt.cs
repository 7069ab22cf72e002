/*
 * Exposes the members of GradedAttempt to the type map, with one ZPropertyDescriptor subclass for
 * each property. Each subclass reads its value by casting the incoming object to GradedAttempt.
 * Descriptors that set IsSettable also override SetValue to write the value back, and the rest
 * only read it. Every accessor throws NullReferenceException, naming the actual runtime type, when
 * it is handed something other than a GradedAttempt. The classes share no state, and each one is
 * configured by flags set in its constructor after the base call.
 */
using System;
using System.Collections.Concurrent;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Observability.Logging;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Gradings;
using System.Collections.Generic;
using Veldetro.Core.Grading.PracticePlanning;


namespace Veldetro.Core.Types.Objects
{
	/// <summary>
	/// Read-only descriptor: it neither sets IsSettable nor overrides SetValue. Like the other bool
	/// descriptors here, it passes false as the default value.
	/// </summary>
	public class GradedAttemptObjectDescriptor_IsAttemptComplete_Property : ZPropertyDescriptor
	{
		public GradedAttemptObjectDescriptor_IsAttemptComplete_Property(IZTypeMap typeMap) : base(typeMap, "IsAttemptComplete", "isAttemptComplete", typeof(bool), false, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			// If o is null, building the exception message calls o.GetType() on null. A
			// NullReferenceException is still raised, but it comes from that call and carries no
			// custom message. This holds for every accessor in these files.
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).IsAttemptComplete;
		}
	}
	public class GradedAttemptObjectDescriptor_IsTimePreRoll_Property : ZPropertyDescriptor
	{
		public GradedAttemptObjectDescriptor_IsTimePreRoll_Property(IZTypeMap typeMap) : base(typeMap, "IsTimePreRoll", "isTimePreRoll", typeof(bool), false, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).IsTimePreRoll;
		}
	}
	public class GradedAttemptObjectDescriptor_Timer_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// GradeTimer is a reference type, so the default passed is null rather than a value such
		/// as false.
		/// </summary>
		public GradedAttemptObjectDescriptor_Timer_Property(IZTypeMap typeMap) : base(typeMap, "Timer", "timer", typeof(GradeTimer), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).Timer;
		}
	}
	public class GradedAttemptObjectDescriptor_HasPendingDrillDown_Property : ZPropertyDescriptor
	{
		public GradedAttemptObjectDescriptor_HasPendingDrillDown_Property(IZTypeMap typeMap) : base(typeMap, "HasPendingDrillDown", "hasPendingDrillDown", typeof(bool), false, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).HasPendingDrillDown;
		}
	}
	public class GradedAttemptObjectDescriptor_ScoreHistories_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// ScoreHistories, CreatedAt and Id are the only descriptors in this file that are settable
		/// without being flagged as input- and output-ignored.
		/// </summary>
		public GradedAttemptObjectDescriptor_ScoreHistories_Property(IZTypeMap typeMap) : base(typeMap, "ScoreHistories", "scoreHistories", typeof(List<UserScoreHistory>), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).ScoreHistories;
		}

		/// <summary>
		/// The as-cast means a value that is not a List&lt;UserScoreHistory&gt;, such as an array
		/// of histories, is stored as null instead of raising an error.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).ScoreHistories = val as List<UserScoreHistory>;
		}
	}
	public class GradedAttemptObjectDescriptor_GradedChildren_Property : ZPropertyDescriptor
	{
		public GradedAttemptObjectDescriptor_GradedChildren_Property(IZTypeMap typeMap) : base(typeMap, "GradedChildren", "gradedChildren", typeof(List<IGradedObject>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).GradedChildren;
		}
	}
	public class GradedAttemptObjectDescriptor_IsRepeat_Property : ZPropertyDescriptor
	{
		public GradedAttemptObjectDescriptor_IsRepeat_Property(IZTypeMap typeMap) : base(typeMap, "IsRepeat", "isRepeat", typeof(bool), false, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).IsRepeat;
		}
	}
	public class GradedAttemptObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Typed DateTime with a null default, unlike the bool descriptors, which pass false.
		/// </summary>
		public GradedAttemptObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).CreatedAt;
		}

		/// <summary>
		/// (DateTime)val unboxes directly. A null val throws NullReferenceException, and a date
		/// held as a string throws InvalidCastException, because no parsing happens here.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).CreatedAt = (DateTime)val;
		}
	}
	public class GradedAttemptObjectDescriptor_Id_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Settable and flagged inherited, and read and written through the cast just like the
		/// non-inherited properties.
		/// </summary>
		public GradedAttemptObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).Id;
		}

		/// <summary>
		/// (string)val stores null unchanged. A non-string value, such as a boxed Guid, throws
		/// InvalidCastException rather than becoming null the way the as-casts elsewhere behave.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).Id = (string)val;
		}
	}
	public class GradedAttemptObjectDescriptor_KeyId_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The final base-constructor argument is true here, which makes this the only descriptor
		/// in this file that passes true in that position.
		/// </summary>
		public GradedAttemptObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>(), null, true)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).KeyId;
		}
	}
	public class GradedAttemptObjectDescriptor_ItemId_Property : ZPropertyDescriptor
	{
		public GradedAttemptObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).ItemId;
		}
	}
	public class GradedAttemptObjectDescriptor_Uuid_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// ItemId, Uuid, EventProperties, EventTags and Log are all read-only and flagged ignored
		/// and inherited. They differ only in name and type.
		/// </summary>
		public GradedAttemptObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).Uuid;
		}
	}
	public class GradedAttemptObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// EventProperties and EventTags share the type Dictionary&lt;string, object&gt;. Each
		/// returns its own property from the attempt.
		/// </summary>
		public GradedAttemptObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).EventProperties;
		}
	}
	public class GradedAttemptObjectDescriptor_EventTags_Property : ZPropertyDescriptor
	{
		public GradedAttemptObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).EventTags;
		}
	}
	public class GradedAttemptObjectDescriptor_Log_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// Typed as the IZLogger interface, so GetValue returns whatever logger instance the
		/// attempt holds, as an object.
		/// </summary>
		public GradedAttemptObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).Log;
		}
	}
	public class GradedAttemptObjectDescriptor_Context_Property : ZPropertyDescriptor
	{
		/// <summary>
		/// The only descriptor in this file that sets all four flags, so it is ignored for input
		/// and output yet can still be written through SetValue.
		/// </summary>
		public GradedAttemptObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>(), null, false)
		{
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
		{
			return (o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).Context;
		}

		/// <summary>
		/// The as-cast turns any value that is not an IZContext into null, so passing a wrong type
		/// clears Context instead of throwing.
		/// </summary>
		public override void SetValue(object o, object val)
		{
			(o as GradedAttempt ?? throw new NullReferenceException($"{o.GetType()} is not a GradedAttempt")).Context = val as IZContext;
		}
	}
}
