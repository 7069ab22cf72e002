/*
 * Registers UserPracticeDay with the IZ type map and supplies typed accessors for its members. The
 * UserPracticeDayObjectDescriptor constructor passes the type name, an input-type name and the CLR
 * type to its base. It then calls LoadProperty once per property descriptor and LoadMethod for
 * GetUser, building each with the same type map. Each property descriptor downcasts the untyped
 * object to UserPracticeDay in GetValue and SetValue and touches one member directly. The numeric
 * members pass a default of 0 and are marked observable, along with UserId.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Grading.PracticePlanning;

namespace Veldetro.Core.Types.Objects;

public class UserPracticeDayObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
{
    /// <summary>
    /// Passes the type name UserPracticeDay, the input name UserPracticeDayInput and the CLR type
    /// to the base, along with two false flags and a default. It then loads 21 property descriptors
    /// and one method descriptor, each built with the same typeMap.
    /// </summary>
    public UserPracticeDayObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap , "UserPracticeDay", "UserPracticeDayInput", typeof(Veldetro.Core.Grading.PracticePlanning.UserPracticeDay), false, false, default)
    {
        // A descriptor class takes effect for this type only once it is passed to LoadProperty
        // here. Adding a member to UserPracticeDay therefore means writing its descriptor class
        // and adding a call to this list.
        LoadProperty(new UserPracticeDayObjectDescriptor_PracticePlanId_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_PracticePlan_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_StreakDay_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_MinutesPlayed_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_MinutesWarmup_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_AttemptsMade_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_ScoresOpened_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_Sessions_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_DayNum_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_KeySignatureTime_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_CreatedAt_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_UserId_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_User_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_Id_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_KeyId_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_ItemId_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_Uuid_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_EventProperties_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_EventTags_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_Log_Property(typeMap));
        LoadProperty(new UserPracticeDayObjectDescriptor_Context_Property(typeMap));
        // GetUser is the only method this constructor registers.
        LoadMethod(new UserPracticeDayObjectDescriptor_GetUser_Method(typeMap));
    }
}

public class UserPracticeDayObjectDescriptor_PracticePlanId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// PracticePlanId and PracticePlan are a settable string and object pair with empty key sets
    /// and no observable flag. UserId and User further down use {"Full"} instead.
    /// </summary>
    public UserPracticeDayObjectDescriptor_PracticePlanId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"PracticePlanId", "practicePlanId", typeof(string), default!, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
    }

    /// <summary>
    /// Like every accessor in this file, this downcasts with as and throws NullReferenceException
    /// whose message names the wrong type, for example "Veldetro.Core.Users.TuneUser is not a
    /// UserPracticeDay". A null o throws from o.GetType() before the message is built.
    /// </summary>
    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).PracticePlanId; 
    }

    /// <summary>
    /// A null passes through the string cast, but any non-string value throws InvalidCastException.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).PracticePlanId = (string)val!;
    }
}

public class UserPracticeDayObjectDescriptor_PracticePlan_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserPracticeDayObjectDescriptor_PracticePlan_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"PracticePlan", "practicePlan", typeof(Veldetro.Core.Grading.PracticePlanning.UserPracticePlan), default!, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).PracticePlan; 
    }

    /// <summary>
    /// Uses as, so a value of another type is stored as null rather than rejected.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).PracticePlan = val as Veldetro.Core.Grading.PracticePlanning.UserPracticePlan;
    }
}

public class UserPracticeDayObjectDescriptor_StreakDay_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// The numeric descriptors, such as StreakDay, pass a literal 0 as their default where the
    /// reference-typed ones pass default!. All of the numeric descriptors set IsObservable.
    /// </summary>
    public UserPracticeDayObjectDescriptor_StreakDay_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"StreakDay", "streakDay", typeof(uint), 0, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
        IsObservable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).StreakDay; 
    }

    /// <summary>
    /// The cast unboxes, so the box must hold exactly a uint. A boxed int 3 throws
    /// InvalidCastException and must be sent as 3u, while a null throws NullReferenceException.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).StreakDay = (uint)val!;
    }
}

public class UserPracticeDayObjectDescriptor_MinutesPlayed_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// MinutesPlayed and MinutesWarmup are doubles, so fractional minutes such as 12.5 are kept as
    /// given.
    /// </summary>
    public UserPracticeDayObjectDescriptor_MinutesPlayed_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"MinutesPlayed", "minutesPlayed", typeof(double), 0, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
        IsObservable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).MinutesPlayed; 
    }

    /// <summary>
    /// Unboxing to double needs a boxed double. A whole number arriving as a boxed int 30 or a long
    /// throws InvalidCastException and must be sent as 30.0. A null throws NullReferenceException.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).MinutesPlayed = (double)val!;
    }
}

public class UserPracticeDayObjectDescriptor_MinutesWarmup_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserPracticeDayObjectDescriptor_MinutesWarmup_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"MinutesWarmup", "minutesWarmup", typeof(double), 0, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
        IsObservable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).MinutesWarmup; 
    }

    /// <summary>
    /// The same unboxing rule as MinutesPlayed applies: a boxed float, or a decimal such as 5.5m,
    /// also throws InvalidCastException.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).MinutesWarmup = (double)val!;
    }
}

public class UserPracticeDayObjectDescriptor_AttemptsMade_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserPracticeDayObjectDescriptor_AttemptsMade_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"AttemptsMade", "attemptsMade", typeof(uint), 0, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
        IsObservable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).AttemptsMade; 
    }

    /// <summary>
    /// AttemptsMade follows the uint rule. A negative count cannot be represented, and a boxed int
    /// is rejected by the unbox even when it is positive.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).AttemptsMade = (uint)val!;
    }
}

public class UserPracticeDayObjectDescriptor_ScoresOpened_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserPracticeDayObjectDescriptor_ScoresOpened_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"ScoresOpened", "scoresOpened", typeof(uint), 0, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
        IsObservable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).ScoresOpened; 
    }

    /// <summary>
    /// As with the other uint members, only a boxed uint is accepted here.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).ScoresOpened = (uint)val!;
    }
}

public class UserPracticeDayObjectDescriptor_Sessions_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// Sessions is declared as List&lt;UserPracticeSession&gt;, with no default 0 and no observable
    /// flag.
    /// </summary>
    public UserPracticeDayObjectDescriptor_Sessions_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"Sessions", "sessions", typeof(List<Veldetro.Core.Grading.PracticePlanning.UserPracticeSession>), default!, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).Sessions; 
    }

    /// <summary>
    /// The as conversion matches only that list type or a subclass of it. An array or another
    /// collection of sessions becomes null and replaces the existing list.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).Sessions = val as System.Collections.Generic.List<Veldetro.Core.Grading.PracticePlanning.UserPracticeSession>;
    }
}

public class UserPracticeDayObjectDescriptor_DayNum_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserPracticeDayObjectDescriptor_DayNum_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"DayNum", "dayNum", typeof(uint), 0, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
        IsObservable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).DayNum; 
    }

    /// <summary>
    /// DayNum uses the same uint unboxing, so a boxed int 7 throws InvalidCastException.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).DayNum = (uint)val!;
    }
}

public class UserPracticeDayObjectDescriptor_KeySignatureTime_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// KeySignatureTime is held as a string rather than a time or numeric type, and it is settable
    /// but not observable.
    /// </summary>
    public UserPracticeDayObjectDescriptor_KeySignatureTime_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"KeySignatureTime", "keySignatureTime", typeof(string), default!, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).KeySignatureTime; 
    }

    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).KeySignatureTime = (string)val!;
    }
}

public class UserPracticeDayObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserPracticeDayObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"CreatedAt", "createdAt", typeof(System.DateTime), default!, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).CreatedAt; 
    }

    /// <summary>
    /// Unboxing a null throws NullReferenceException, so CreatedAt cannot be cleared through this
    /// descriptor.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).CreatedAt = (System.DateTime)val!;
    }
}

public class UserPracticeDayObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// UserId is the only descriptor in this file that is inherited, observable and settable at
    /// once. It shares the {"Full"} key set with User below.
    /// </summary>
    public UserPracticeDayObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"UserId", "userId", typeof(string), default!, new HashSet<string?>{"Full"}, default!, false)
    {
        IsSettable = true;
        IsInherited = true;
        IsObservable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).UserId; 
    }

    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).UserId = (string)val!;
    }
}

public class UserPracticeDayObjectDescriptor_User_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// User is inherited and settable like UserId, but not observable.
    /// </summary>
    public UserPracticeDayObjectDescriptor_User_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"User", "user", typeof(Veldetro.Core.Users.TuneUser), default!, new HashSet<string?>{"Full"}, default!, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).User; 
    }

    /// <summary>
    /// A value that is not a TuneUser is stored as null.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Grading.PracticePlanning.UserPracticeDay ?? throw new NullReferenceException($"{o.GetType()} is not a UserPracticeDay")).User = val as Veldetro.Core.Users.TuneUser;
    }
}
