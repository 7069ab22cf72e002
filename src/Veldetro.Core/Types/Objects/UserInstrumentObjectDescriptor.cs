/*
 * Describes each exposed member of UserInstrument to the IZ type map, with one ZPropertyDescriptor
 * subclass per property and one ZMethodDescriptor subclass per method. Each constructor hands its
 * base class the member's PascalCase and camelCase names, its CLR type, a set of string keys and a
 * trailing flag. It then switches on IsSettable, IsInputIgnored, IsOutputIgnored, IsInherited or
 * IsObservable as the member needs. Callers pass an untyped object to GetValue, SetValue or
 * Invoke. Each override downcasts it to UserInstrument and reads, writes or calls the matching
 * member directly, without reflection. Descriptors that leave IsSettable off also have no SetValue
 * override.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Users.Instruments;

namespace Veldetro.Core.Types.Objects;

public class UserInstrumentObjectDescriptor_Synthesizer_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// Registers the Synthesizer property under the names Synthesizer and synthesizer with type
    /// InstrumentSynthesizer. Its key set holds both a null entry and "Me", the same set
    /// GetSynthesizer uses. The trailing flag is true here, as it is for SynthesizerId, UpdatedAt
    /// and KeyId.
    /// </summary>
    public UserInstrumentObjectDescriptor_Synthesizer_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"Synthesizer", "synthesizer", typeof(Veldetro.Core.Synths.InstrumentSynthesizer), default!, new HashSet<string?>{null, "Me"}, default!, true)
    {
        IsSettable = true;
    }

    /// <summary>
    /// Downcasts with as and falls back to a throw expression. An object of another type throws
    /// NullReferenceException with its full type name, for example "Veldetro.Core.Users.TuneUser is
    /// not a UserInstrument". A null o throws NullReferenceException from o.GetType() itself,
    /// without that message. Every accessor in this file repeats this pattern.
    /// </summary>
    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Synthesizer; 
    }

    /// <summary>
    /// Assigns through as, so a value that is not an InstrumentSynthesizer is stored as null
    /// instead of raising an error.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Synthesizer = val as Veldetro.Core.Synths.InstrumentSynthesizer;
    }
}

public class UserInstrumentObjectDescriptor_SynthesizerId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserInstrumentObjectDescriptor_SynthesizerId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"SynthesizerId", "synthesizerId", typeof(string), default!, new HashSet<string?>{}, default!, true)
    {
        IsSettable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).SynthesizerId; 
    }

    /// <summary>
    /// The cast lets null through as a null id, but any non-string value, such as a boxed int,
    /// throws InvalidCastException.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).SynthesizerId = (string)val!;
    }
}

public class UserInstrumentObjectDescriptor_SynthName_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// SynthName has no SetValue override, and IsSettable is left off. It is also excluded from
    /// input and output, so this descriptor exposes it only through GetValue.
    /// </summary>
    public UserInstrumentObjectDescriptor_SynthName_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"SynthName", "synthName", typeof(string), default!, new HashSet<string?>{}, default!, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).SynthName; 
    }
}

public class UserInstrumentObjectDescriptor_CreatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserInstrumentObjectDescriptor_CreatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"CreatedAt", "createdAt", typeof(System.DateTime), default!, new HashSet<string?>{}, default!, false)
    {
        IsSettable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).CreatedAt; 
    }

    /// <summary>
    /// Unboxing requires a boxed DateTime. A null throws NullReferenceException, and a
    /// DateTimeOffset or string throws InvalidCastException, so callers must convert before
    /// calling.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).CreatedAt = (System.DateTime)val!;
    }
}

public class UserInstrumentObjectDescriptor_UpdatedAt_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// UpdatedAt is declared as DateTime? with the trailing flag true, while CreatedAt above is a
    /// plain DateTime with it false.
    /// </summary>
    public UserInstrumentObjectDescriptor_UpdatedAt_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"UpdatedAt", "updatedAt", typeof(System.DateTime?), default!, new HashSet<string?>{}, default!, true)
    {
        IsSettable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).UpdatedAt; 
    }

    /// <summary>
    /// The as DateTime? conversion never throws. A null clears the value, and a value of any other
    /// type, such as a date held in a string, also clears it silently.
    /// </summary>
    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).UpdatedAt = val as System.DateTime?;
    }
}

public class UserInstrumentObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// UserId and User both carry the key set {"Full"}, shared with GetUser, and both are marked
    /// inherited. UserId is the only descriptor here that also sets IsObservable.
    /// </summary>
    public UserInstrumentObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"UserId", "userId", typeof(string), default!, new HashSet<string?>{"Full"}, default!, false)
    {
        IsSettable = true;
        IsInherited = true;
        IsObservable = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).UserId; 
    }

    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).UserId = (string)val!;
    }
}

public class UserInstrumentObjectDescriptor_User_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserInstrumentObjectDescriptor_User_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"User", "user", typeof(Veldetro.Core.Users.TuneUser), default!, new HashSet<string?>{"Full"}, default!, false)
    {
        IsSettable = true;
        IsInherited = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).User; 
    }

    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).User = val as Veldetro.Core.Users.TuneUser;
    }
}

public class UserInstrumentObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// KeyId, ItemId, Uuid, EventProperties, EventTags and Log all share one shape: inherited,
    /// ignored for input and output, and with no setter. KeyId differs from the others only in its
    /// trailing flag being true.
    /// </summary>
    public UserInstrumentObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"KeyId", "keyId", typeof(string), default!, new HashSet<string?>{}, default!, true)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).KeyId; 
    }
}

public class UserInstrumentObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserInstrumentObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"ItemId", "itemId", typeof(string), default!, new HashSet<string?>{}, default!, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).ItemId; 
    }
}

public class UserInstrumentObjectDescriptor_Uuid_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserInstrumentObjectDescriptor_Uuid_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"Uuid", "uuid", typeof(string), default!, new HashSet<string?>{}, default!, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Uuid; 
    }
}

public class UserInstrumentObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserInstrumentObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"EventProperties", "eventProperties", typeof(Dictionary<string, object>), default!, new HashSet<string?>{}, default!, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).EventProperties; 
    }
}

public class UserInstrumentObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserInstrumentObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"EventTags", "eventTags", typeof(Dictionary<string, object>), default!, new HashSet<string?>{}, default!, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).EventTags; 
    }
}

public class UserInstrumentObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    public UserInstrumentObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default!, new HashSet<string?>{}, default!, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Log; 
    }
}

public class UserInstrumentObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
{
    /// <summary>
    /// Context is the one input- and output-ignored descriptor that is still settable, so it keeps
    /// a SetValue override. A value that is not an IZContext is stored as null.
    /// </summary>
    public UserInstrumentObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap ,"Context", "context", typeof(IZ.Core.Contexts.IZContext), default!, new HashSet<string?>{}, default!, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object? GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Context; 
    }

    public override void SetValue(object o, object? val)
    {
        (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).Context = val as IZ.Core.Contexts.IZContext;
    }
}

public class UserInstrumentObjectDescriptor_GetSynthesizer_Method : IZ.Core.Api.Types.ZMethodDescriptor
{
    /// <summary>
    /// Exposes GetSynthesizer as a Query with an empty parameter list and declares its result type
    /// as IZResult&lt;InstrumentSynthesizer&gt;. It uses the same {null, "Me"} key set as the
    /// Synthesizer property.
    /// </summary>
    public UserInstrumentObjectDescriptor_GetSynthesizer_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap , "GetSynthesizer", IZ.Core.Api.ApiExecutionType.Query, new List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Synths.InstrumentSynthesizer>), new HashSet<string?>{null, "Me"}, default!, true)
    {
    }

    /// <summary>
    /// The context and args are not used. The call goes straight to the instrument's
    /// GetSynthesizer, and its result is returned as object.
    /// </summary>
    public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).GetSynthesizer();
    }
}

public class UserInstrumentObjectDescriptor_GetUser_Method : IZ.Core.Api.Types.ZMethodDescriptor
{
    /// <summary>
    /// GetUser is also a Query with no parameters. It returns IZResult&lt;TuneUser&gt; and carries
    /// the {"Full"} key set, like the UserId and User properties.
    /// </summary>
    public UserInstrumentObjectDescriptor_GetUser_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap , "GetUser", IZ.Core.Api.ApiExecutionType.Query, new List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Users.TuneUser>), new HashSet<string?>{"Full"}, default!, false)
    {
    }

    public override object? Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args)
    {
        return (o as Veldetro.Core.Users.Instruments.UserInstrument ?? throw new NullReferenceException($"{o.GetType()} is not a UserInstrument")).GetUser();
    }
}
