/*
 * Adapts members of UserPracticeDay to the IZ type map, so callers can read, write or invoke them
 * through untyped objects. Each class wraps one property or method. Every accessor first narrows
 * its argument with an as-cast and throws NullReferenceException naming the runtime type when the
 * object is not a UserPracticeDay, so a descriptor handed the wrong object fails at once instead
 * of returning a default. Id and Context accept writes. KeyId, ItemId, Uuid, EventProperties,
 * EventTags and Log can only be read and are flagged as ignored for both input and output. GetUser
 * is exposed as a query placed in the Full set.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Users;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Defines the <see cref="Id"/> property of the <see cref="UserPracticeDay"/> instances.
    /// </summary>
	public class UserPracticeDayObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Id is settable and inherited but not flagged input- or output-ignored, so unlike the
		/// other properties in this file it takes part in both directions. Its empty set keeps it
		/// out of the Full group that GetUser belongs to.
		/// </summary>
		public UserPracticeDayObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				// If o is null, o.GetType() throws NullReferenceException before this message is
				// built, so a null object and a wrong-typed object both end in the same exception
				// type.
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			return instance.Id;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			// This is a direct cast: a null val stores null, while a non-string value throws
			// InvalidCastException instead of being dropped silently, which is what the Context
			// setter does.
			instance.Id = (string) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="KeyId"/> property of the <see cref="UserPracticeDay"/> instances.
    /// </summary>
	public class UserPracticeDayObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// KeyId differs from ItemId and Uuid only in passing true as the last base argument. All
		/// three are ignored on input and output and have no SetValue override, so they can be read
		/// through the descriptor but not assigned.
		/// </summary>
		public UserPracticeDayObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>{}, null, true)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			return instance.KeyId;
		}
	}

    /// <summary>
    /// Defines the <see cref="ItemId"/> property of the <see cref="UserPracticeDay"/> instances.
    /// </summary>
	public class UserPracticeDayObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
		public UserPracticeDayObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>{}, null, false)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			return instance.ItemId;
		}
	}

    /// <summary>
    /// Defines the <see cref="Uuid"/> property of the <see cref="UserPracticeDay"/> instances.
    /// </summary>
	public class UserPracticeDayObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
		public UserPracticeDayObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>{}, null, false)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			return instance.Uuid;
		}
	}

    /// <summary>
    /// Defines the <see cref="EventProperties"/> property of the <see cref="UserPracticeDay"/> instances.
    /// </summary>
	public class UserPracticeDayObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// EventProperties and EventTags are both declared as Dictionary&lt;string, object&gt;.
		/// Like Log below, they are hidden from input and output and have no setter here.
		/// </summary>
		public UserPracticeDayObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(Dictionary<string, object>), null, new HashSet<string>{}, null, false)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			return instance.EventProperties;
		}
	}

    /// <summary>
    /// Defines the <see cref="EventTags"/> property of the <see cref="UserPracticeDay"/> instances.
    /// </summary>
	public class UserPracticeDayObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {
		public UserPracticeDayObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>{}, null, false)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			return instance.EventTags;
		}
	}

    /// <summary>
    /// Defines the <see cref="Log"/> property of the <see cref="UserPracticeDay"/> instances.
    /// </summary>
	public class UserPracticeDayObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
		public UserPracticeDayObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZLogger), null, new HashSet<string>{}, null, false)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			return instance.Log;
		}
	}

    /// <summary>
    /// Defines the <see cref="Context"/> property of the <see cref="UserPracticeDay"/> instances.
    /// </summary>
	public class UserPracticeDayObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Context is the only property here that is settable while ignored for both input and
		/// output, so it can still be assigned through SetValue.
		/// </summary>
		public UserPracticeDayObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string>{}, null, false)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			return instance.Context;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			// This uses as rather than a cast, so a value that is not an IZContext clears Context
			// instead of throwing; for example, passing a string stores null.
			instance.Context = val as IZContext;
		}
	}

    /// <summary>
    /// Defines the GetUser query method of the <see cref="UserPracticeDay"/> object.
    /// </summary>
	public class UserPracticeDayObjectDescriptor_GetUser_Method : ZMethodDescriptor
    {
		/// <summary>
		/// The method is registered as a Query with an empty parameter list, declared to return
		/// IZResult&lt;TuneUser&gt;, and placed in the Full set.
		/// </summary>
		public UserPracticeDayObjectDescriptor_GetUser_Method(IZTypeMap typeMap) : base(typeMap, "GetUser", ApiExecutionType.Query, new List<ZParameterDescriptor>{}, typeof(IZResult<TuneUser>), new HashSet<string>{"Full"}, null, false)
        {
		}

		public override object Invoke(IZContext context, object o, params object[] args)
        {
			var instance = o as UserPracticeDay;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticeDay)}");
			}
			// The context and args arguments go unused; the result comes entirely from the
			// instance's own GetUser call.
			return instance.GetUser();
		}
	}
}
