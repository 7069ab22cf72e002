/*
 * Describes UserPracticePlan objects to the IZ type map, so API code can read, write and invoke
 * their members through untyped objects. The UserPracticePlanObjectDescriptor constructor creates
 * one descriptor per member and loads it, so a new member needs both its own descriptor class and
 * a LoadProperty or LoadMethod call there. Each accessor narrows its object with an as-cast and
 * throws NullReferenceException when it is not a UserPracticePlan. Setters convert in two ways:
 * direct casts throw on an incompatible value, while as-casts on reference and nullable members
 * store null instead. UserId, User and GetUser are tied to the Full set.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Songs;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Songs;

namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Defines the description of <see cref="UserPracticePlan"/> objects.
    /// </summary>
	public class UserPracticePlanObjectDescriptor : ZObjectDescriptor
    {
		/// <summary>
		/// Registers the name UserPracticePlan, the second name UserPracticePlanInput and the CLR
		/// type UserPracticePlan with the type map before any members are loaded.
		/// </summary>
		public UserPracticePlanObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "UserPracticePlan", "UserPracticePlanInput", typeof(UserPracticePlan), false, false, 0)
        {
			// Loads 24 property descriptors in a fixed order: the plan's own members first, then
			// the user link, then the identity, event, log and context members. Every descriptor
			// receives the same typeMap.
			LoadProperty(new UserPracticePlanObjectDescriptor_Name_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_InstrumentType_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_SetListId_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_SetList_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_TargetPerWeekDays_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_TargetPerDayMinutes_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_KeySignatureWarmUpMinutes_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_MaxMinutesPerWarmUp_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_MaxMinutesPerSong_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_BreakEveryMinutes_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_PracticeDays_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_CreatedAt_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_UpdatedAt_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_DeactivatedAt_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_UserId_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_User_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new UserPracticePlanObjectDescriptor_Context_Property(typeMap));

			// GetUser is the only method loaded, and it is loaded after all properties.
			LoadMethod(new UserPracticePlanObjectDescriptor_GetUser_Method(typeMap));
		}
	}

    /// <summary>
    /// Defines the <see cref="Name"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_Name_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Name is settable and passes true as the last base argument, as SetListId, SetList,
		/// UpdatedAt, DeactivatedAt and KeyId also do. InstrumentType, the uint counters,
		/// PracticeDays, CreatedAt, UserId, User, Id, ItemId and Uuid pass false.
		/// </summary>
		public UserPracticePlanObjectDescriptor_Name_Property(IZTypeMap typeMap) : base(typeMap, "Name", "name", typeof(string),  null, new HashSet<string>{}, null, true)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				// The message uses the runtime type of o. A null o throws from o.GetType() first,
				// so a null object and a wrong-typed object both end as NullReferenceException.
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.Name;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// (string) val accepts null and throws InvalidCastException for any non-string value.
			instance.Name = (string) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="InstrumentType"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_InstrumentType_Property : ZPropertyDescriptor
    {
		public UserPracticePlanObjectDescriptor_InstrumentType_Property(IZTypeMap typeMap) : base(typeMap, "InstrumentType", "instrumentType", typeof(InstrumentType),  null, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.InstrumentType;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// This is a direct cast, so an incompatible value throws InvalidCastException and
			// leaves InstrumentType as it was.
			instance.InstrumentType = (InstrumentType) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="SetListId"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_SetListId_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// SetListId is a plain string. Its descriptor reads and writes only SetListId and does not
		/// touch the SetList object below.
		/// </summary>
		public UserPracticePlanObjectDescriptor_SetListId_Property(IZTypeMap typeMap) : base(typeMap, "SetListId", "setListId", typeof(string),  null, new HashSet<string>{}, null, true)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.SetListId;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			instance.SetListId = (string) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="SetList"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_SetList_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// SetList holds a UserSetList object and is settable independently of SetListId; each
		/// descriptor writes only its own property.
		/// </summary>
		public UserPracticePlanObjectDescriptor_SetList_Property(IZTypeMap typeMap) : base(typeMap, "SetList", "setList", typeof(UserSetList),  null, new HashSet<string>{}, null, true)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.SetList;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// This is an as-cast, so a value that is not a UserSetList, for example a set-list id
			// string, stores null instead of throwing.
			instance.SetList = val as UserSetList;
		}
	}

    /// <summary>
    /// Defines the <see cref="TargetPerWeekDays"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_TargetPerWeekDays_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// The uint members pass 0 as their default argument, where every other member passes null.
		/// </summary>
		public UserPracticePlanObjectDescriptor_TargetPerWeekDays_Property(IZTypeMap typeMap) : base(typeMap, "TargetPerWeekDays", "targetPerWeekDays", typeof(uint),  0, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// GetValue boxes the uint, so a stored 4 comes back as a boxed 4u that SetValue
			// accepts unchanged.
			return instance.TargetPerWeekDays;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// Unboxing needs the boxed type to be exactly uint. A boxed 4u sets 4, a boxed int 4
			// throws InvalidCastException, and null throws NullReferenceException.
			instance.TargetPerWeekDays = (uint) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="TargetPerDayMinutes"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_TargetPerDayMinutes_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// TargetPerDayMinutes has the same shape as TargetPerWeekDays: uint, default 0, settable,
		/// and no range checks in the descriptor.
		/// </summary>
		public UserPracticePlanObjectDescriptor_TargetPerDayMinutes_Property(IZTypeMap typeMap) : base(typeMap, "TargetPerDayMinutes", "targetPerDayMinutes", typeof(uint),  0, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.TargetPerDayMinutes;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// The same strict unboxing applies: a value parsed as int or long has to be converted
			// to uint before it reaches here, or the cast throws.
			instance.TargetPerDayMinutes = (uint) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="KeySignatureWarmUpMinutes"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_KeySignatureWarmUpMinutes_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// KeySignatureWarmUpMinutes uses the same uint pattern; the descriptor imposes no limit
		/// relative to the other minute values.
		/// </summary>
		public UserPracticePlanObjectDescriptor_KeySignatureWarmUpMinutes_Property(IZTypeMap typeMap) : base(typeMap, "KeySignatureWarmUpMinutes", "keySignatureWarmUpMinutes", typeof(uint),  0, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.KeySignatureWarmUpMinutes;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			instance.KeySignatureWarmUpMinutes = (uint) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="MaxMinutesPerWarmUp"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_MaxMinutesPerWarmUp_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// MaxMinutesPerWarmUp is another uint with default 0. A negative number cannot arrive as a
		/// uint, and a boxed negative int fails the unboxing cast.
		/// </summary>
		public UserPracticePlanObjectDescriptor_MaxMinutesPerWarmUp_Property(IZTypeMap typeMap) : base(typeMap, "MaxMinutesPerWarmUp", "maxMinutesPerWarmUp", typeof(uint),  0, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.MaxMinutesPerWarmUp;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			instance.MaxMinutesPerWarmUp = (uint) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="MaxMinutesPerSong"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_MaxMinutesPerSong_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// MaxMinutesPerSong follows the uint pattern; the descriptor does not compare it with
		/// TargetPerDayMinutes.
		/// </summary>
		public UserPracticePlanObjectDescriptor_MaxMinutesPerSong_Property(IZTypeMap typeMap) : base(typeMap, "MaxMinutesPerSong", "maxMinutesPerSong", typeof(uint),  0, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.MaxMinutesPerSong;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			instance.MaxMinutesPerSong = (uint) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="BreakEveryMinutes"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_BreakEveryMinutes_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// BreakEveryMinutes is the last of the six uint members. A stored 0 reads back as 0u,
		/// because the getter returns the value unchanged.
		/// </summary>
		public UserPracticePlanObjectDescriptor_BreakEveryMinutes_Property(IZTypeMap typeMap) : base(typeMap, "BreakEveryMinutes", "breakEveryMinutes", typeof(uint),  0, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.BreakEveryMinutes;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			instance.BreakEveryMinutes = (uint) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="PracticeDays"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_PracticeDays_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// PracticeDays holds UserPracticeDay items and is settable as a whole list, not item by
		/// item.
		/// </summary>
		public UserPracticePlanObjectDescriptor_PracticeDays_Property(IZTypeMap typeMap) : base(typeMap, "PracticeDays", "practiceDays", typeof(List<UserPracticeDay>),  null, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.PracticeDays;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// This is an as-cast, so a value that is not a List<UserPracticeDay>, such as an array
			// of days or a list of another element type, sets PracticeDays to null.
			instance.PracticeDays = val as List<UserPracticeDay>;
		}
	}

    /// <summary>
    /// Defines the <see cref="CreatedAt"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// CreatedAt is a non-nullable DateTime, unlike UpdatedAt and DeactivatedAt, which are
		/// DateTime?.
		/// </summary>
		public UserPracticePlanObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap) : base(typeMap, "CreatedAt", "createdAt", typeof(DateTime),  null, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.CreatedAt;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// Unboxing to DateTime throws NullReferenceException on null and InvalidCastException
			// on, say, a date string, so a missing creation time cannot be stored through this
			// setter.
			instance.CreatedAt = (DateTime) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="UpdatedAt"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_UpdatedAt_Property : ZPropertyDescriptor
    {
		public UserPracticePlanObjectDescriptor_UpdatedAt_Property(IZTypeMap typeMap) : base(typeMap, "UpdatedAt", "updatedAt", typeof(DateTime?),  null, new HashSet<string>{}, null, true)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.UpdatedAt;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// val as DateTime? yields the date for a boxed DateTime and null for null or any other
			// type, so passing a date string clears UpdatedAt instead of failing.
			instance.UpdatedAt = val as DateTime?;
		}
	}

    /// <summary>
    /// Defines the <see cref="DeactivatedAt"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_DeactivatedAt_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// DeactivatedAt is nullable like UpdatedAt; a null value reads back as null from GetValue.
		/// </summary>
		public UserPracticePlanObjectDescriptor_DeactivatedAt_Property(IZTypeMap typeMap) : base(typeMap, "DeactivatedAt", "deactivatedAt", typeof(DateTime?),  null, new HashSet<string>{}, null, true)
        {
			IsSettable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.DeactivatedAt;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// A null val, or any value that is not a boxed DateTime, leaves DeactivatedAt null.
			instance.DeactivatedAt = val as DateTime?;
		}
	}

    /// <summary>
    /// Defines the <see cref="UserId"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_UserId_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// UserId is settable, inherited, in the Full set, and the only member in this file marked
		/// IsObservable.
		/// </summary>
		public UserPracticePlanObjectDescriptor_UserId_Property(IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(string), null, new HashSet<string>{"Full"}, null, false)
        {
			IsSettable = true;
			IsInherited = true;
			IsObservable = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.UserId;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			instance.UserId = (string) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="User"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_User_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// User is in the Full set with UserId and GetUser but is not observable. Setting it
		/// through this descriptor does not change UserId.
		/// </summary>
		public UserPracticePlanObjectDescriptor_User_Property(IZTypeMap typeMap) : base(typeMap, "User", "user", typeof(TuneUser), null, new HashSet<string>{"Full"}, null, false)
        {
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.User;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// This is an as-cast, so a value that is not a TuneUser, such as a user id string,
			// stores null.
			instance.User = val as TuneUser;
		}
	}

    /// <summary>
    /// Defines the <see cref="Id"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Id is settable and inherited. KeyId, ItemId and Uuid after it are also inherited, but
		/// they have no setter and are ignored for input and output.
		/// </summary>
		public UserPracticePlanObjectDescriptor_Id_Property(IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>{}, null, false)
        {
			IsSettable = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.Id;
		}

		public override void SetValue(object o, object val)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			instance.Id = (string) val;
		}
	}

    /// <summary>
    /// Defines the <see cref="KeyId"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// KeyId has only a GetValue override, so it has no setter of its own to call through this
		/// descriptor.
		/// </summary>
		public UserPracticePlanObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), null, new HashSet<string>{}, null, true)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.KeyId;
		}
	}

    /// <summary>
    /// Defines the <see cref="ItemId"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// ItemId is read-only here and flagged ignored for input and output, matching KeyId except
		/// for the last base argument.
		/// </summary>
		public UserPracticePlanObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), null, new HashSet<string>{}, null, false)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			return instance.ItemId;
		}
	}

    /// <summary>
    /// Defines the <see cref="Uuid"/> property of the <see cref="UserPracticePlan"/> instances.
    /// </summary>
	public class UserPracticePlanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
		/// <summary>
		/// Uuid is read-only and ignored for input and output like ItemId.
		/// </summary>
		public UserPracticePlanObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(string), null, new HashSet<string>{}, null, false)
        {
			IsInputIgnored = true;
			IsOutputIgnored = true;
			IsInherited = true;
		}

		public override object GetValue(object o)
        {
			var instance = o as UserPracticePlan;
			if(null == instance)
            {
				throw new NullReferenceException($"{o.GetType()} is not a {nameof(UserPracticePlan)}");
			}
			// The descriptor returns the stored Uuid as it is, with no formatting or parsing.
			return instance.Uuid;
		}
	}
}
