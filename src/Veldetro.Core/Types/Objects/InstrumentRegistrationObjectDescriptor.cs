/*
 * Describes InstrumentRegistration to the API type map. The object descriptor builds fifteen
 * property descriptors with the same type map and loads them. Each one reads a single member from
 * an object that must be an InstrumentRegistration and writes it back too when it is settable. The
 * device and instrument fields can be read and set, with Flags kept out of output. The key, uuid,
 * event and log members are ignored for input and output and have no setter, and Context is
 * ignored both ways yet settable.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects;

public class InstrumentRegistrationObjectDescriptor : ZObjectDescriptor
{
    /// <summary>
    /// The descriptor is registered under InstrumentRegistration with InstrumentRegistrationInput
    /// as its second name. Each LoadProperty call below adds one property descriptor, fifteen in
    /// all, one for each member handled in this file.
    /// </summary>
    public InstrumentRegistrationObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "InstrumentRegistration", "InstrumentRegistrationInput", typeof(Veldetro.Core.Users.Instruments.InstrumentRegistration), false, false, 0)
    {
        LoadProperty(new InstrumentRegistrationObjectDescriptor_Name_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_Disambiguator_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_DeviceCategory_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_InstrumentCategory_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_Flags_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_FlagVal_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_SampleRate_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_NumChannels_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_Latency_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_DeviceKey_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_Uuid_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_EventProperties_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_EventTags_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_Log_Property(typeMap));
        LoadProperty(new InstrumentRegistrationObjectDescriptor_Context_Property(typeMap));
    }
}

/// <summary>
/// Every GetValue and SetValue in this file starts with the same guard. An o that is not an
/// InstrumentRegistration throws a NullReferenceException whose message names its actual type, and
/// a null o throws too, from o.GetType() inside that message.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_Name_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_Name_Property(IZTypeMap typeMap) : base(typeMap, "Name", "name", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Name;
    }

    /// <summary>
    /// The direct cast lets a null val through and stores a null Name. Any non-string val, such as
    /// a boxed number, throws InvalidCastException before the property is written.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Name = (System.String)val;
    }
}

/// <summary>
/// Disambiguator follows Name exactly: it is a settable string, visible both ways; a null val is
/// stored as is, and a non-string val is rejected with InvalidCastException.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_Disambiguator_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_Disambiguator_Property(IZTypeMap typeMap) : base(typeMap, "Disambiguator", "disambiguator", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Disambiguator;
    }

    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Disambiguator = (System.String)val;
    }
}

public class InstrumentRegistrationObjectDescriptor_DeviceCategory_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_DeviceCategory_Property(IZTypeMap typeMap) : base(typeMap, "DeviceCategory", "deviceCategory", typeof(Veldetro.Core.Users.Instruments.DeviceCategory), default(Veldetro.Core.Users.Instruments.DeviceCategory), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).DeviceCategory;
    }

    /// <summary>
    /// The direct cast from object does not translate unrelated types, so val should already hold a
    /// DeviceCategory; a value of an unrelated type throws InvalidCastException.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).DeviceCategory = (Veldetro.Core.Users.Instruments.DeviceCategory)val;
    }
}

public class InstrumentRegistrationObjectDescriptor_InstrumentCategory_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_InstrumentCategory_Property(IZTypeMap typeMap) : base(typeMap, "InstrumentCategory", "instrumentCategory", typeof(Veldetro.Core.Songs.InstrumentCategory), default(Veldetro.Core.Songs.InstrumentCategory), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).InstrumentCategory;
    }

    /// <summary>
    /// InstrumentCategory is written the same way as DeviceCategory, by a direct cast of val. It is
    /// the same type that the InstrumentCategory object descriptor registers.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).InstrumentCategory = (Veldetro.Core.Songs.InstrumentCategory)val;
    }
}

/// <summary>
/// Flags is settable and not ignored for input, but IsOutputIgnored is set, so it can be written
/// while staying out of output. FlagVal below has neither ignore flag.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_Flags_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_Flags_Property(IZTypeMap typeMap) : base(typeMap, "Flags", "flags", typeof(Veldetro.Core.Users.Instruments.UserInstrumentFlags), default(Veldetro.Core.Users.Instruments.UserInstrumentFlags), new HashSet<string>(), null, false)
    {
        IsOutputIgnored = true;
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Flags;
    }

    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Flags = (Veldetro.Core.Users.Instruments.UserInstrumentFlags)val;
    }
}

/// <summary>
/// FlagVal is a plain settable UInt32 with neither ignore flag, unlike the output-ignored Flags
/// above it.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(System.UInt32), default(System.UInt32), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).FlagVal;
    }

    /// <summary>
    /// Unboxing to UInt32 needs val to be a boxed uint exactly. A boxed int such as 3 throws
    /// InvalidCastException even though 3 fits, and a null val throws NullReferenceException.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).FlagVal = (System.UInt32)val;
    }
}

/// <summary>
/// SampleRate and NumChannels are the only descriptors here whose type is a Nullable and whose last
/// base argument is true; every other property in this file passes false.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_SampleRate_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_SampleRate_Property(IZTypeMap typeMap) : base(typeMap, "SampleRate", "sampleRate", typeof(System.Nullable<System.UInt32>), default(System.Nullable<System.UInt32>), new HashSet<string>(), null, true)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).SampleRate;
    }

    /// <summary>
    /// The as conversion never throws. A boxed uint such as 48000u is stored, while null or a value
    /// of any other type, including a boxed int 48000, leaves SampleRate null.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).SampleRate = val as System.Nullable<System.UInt32>;
    }
}

/// <summary>
/// NumChannels mirrors SampleRate, using Nullable&lt;UInt16&gt; and the same true last argument.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_NumChannels_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_NumChannels_Property(IZTypeMap typeMap) : base(typeMap, "NumChannels", "numChannels", typeof(System.Nullable<System.UInt16>), default(System.Nullable<System.UInt16>), new HashSet<string>(), null, true)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).NumChannels;
    }

    /// <summary>
    /// This is the same as conversion, with ushort: a boxed ushort 2 is stored, but a boxed int 2
    /// or a null val sets NumChannels to null.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).NumChannels = val as System.Nullable<System.UInt16>;
    }
}

/// <summary>
/// Latency is a non-nullable Int32 and passes false, unlike the two Nullable properties above it.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_Latency_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_Latency_Property(IZTypeMap typeMap) : base(typeMap, "Latency", "latency", typeof(System.Int32), default(System.Int32), new HashSet<string>(), null, false)
    {
        IsSettable = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Latency;
    }

    /// <summary>
    /// Latency is unboxed to Int32, so a null val throws NullReferenceException, and a boxed long
    /// or uint throws InvalidCastException.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Latency = (System.Int32)val;
    }
}

/// <summary>
/// DeviceKey is ignored for input and output and does not override SetValue. Unlike Uuid and the
/// event, log and context members, it is not marked inherited.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_DeviceKey_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_DeviceKey_Property(IZTypeMap typeMap) : base(typeMap, "DeviceKey", "deviceKey", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).DeviceKey;
    }
}

/// <summary>
/// Uuid is marked inherited and ignored for input and output, and like DeviceKey it overrides only
/// GetValue.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_Uuid_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Uuid;
    }
}

/// <summary>
/// EventProperties, EventTags and Log share the shape of the matching Installation descriptors:
/// they are inherited, ignored for input and output, and read through GetValue only.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).EventProperties;
    }
}

/// <summary>
/// EventTags reads a Dictionary&lt;string, object&gt; just as EventProperties does and differs only
/// in the member it returns.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_EventTags_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).EventTags;
    }
}

/// <summary>
/// Log is typed as IZLogger and is exposed only through GetValue.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_Log_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Log;
    }
}

/// <summary>
/// Context is the one member here that is ignored for input and output yet still settable, through
/// the SetValue below.
/// </summary>
public class InstrumentRegistrationObjectDescriptor_Context_Property : ZPropertyDescriptor
{
    public InstrumentRegistrationObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Context;
    }

    /// <summary>
    /// The as conversion turns a val that is not an IZContext into null, so such a value clears
    /// Context instead of throwing. Only a target that is not an InstrumentRegistration throws.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Users.Instruments.InstrumentRegistration ?? throw new NullReferenceException($"{o.GetType()} is not a InstrumentRegistration")).Context = val as IZ.Core.Contexts.IZContext;
    }
}
