/*
 * Describes the members that JumpSpan inherits: KeyId, ItemId, Uuid, two event dictionaries, a
 * logger and the context. All seven descriptors are flagged inherited and ignored for both input
 * and output. Each one overrides GetValue, which casts the target to JumpSpan and throws a
 * NullReferenceException naming the actual type when that cast fails. Context is the one member
 * that is also settable, and it is the only class here that overrides SetValue. The other six
 * therefore rely on the base class for any write.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects;

public class JumpSpanObjectDescriptor_KeyId_Property : ZPropertyDescriptor
{
    /// <summary>
    /// The final constructor argument is true here and false for every other descriptor in this
    /// group. LessonChallenge's KeyId descriptor also passes true.
    /// </summary>
    public JumpSpanObjectDescriptor_KeyId_Property(IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(System.String), default(System.String), new HashSet<string>(), null, true)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    /// <summary>
    /// A null target also fails the as cast. The message is then built from o.GetType(), and that
    /// call itself raises the NullReferenceException.
    /// </summary>
    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Spans.JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).KeyId;
    }
}

public class JumpSpanObjectDescriptor_ItemId_Property : ZPropertyDescriptor
{
    /// <summary>
    /// ItemId is typed Int64 for JumpSpan, while the LessonChallenge descriptor types its ItemId as
    /// String.
    /// </summary>
    public JumpSpanObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(System.Int64), default(System.Int64), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    /// <summary>
    /// The long comes back boxed, so a caller must unbox it as long. Unboxing it as int throws
    /// InvalidCastException.
    /// </summary>
    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Spans.JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).ItemId;
    }
}

public class JumpSpanObjectDescriptor_Uuid_Property : ZPropertyDescriptor
{
    public JumpSpanObjectDescriptor_Uuid_Property(IZTypeMap typeMap) : base(typeMap, "Uuid", "uuid", typeof(System.String), default(System.String), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Spans.JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Uuid;
    }
}

public class JumpSpanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
{
    /// <summary>
    /// The default passed to the base is a null dictionary, so no empty instance is supplied when
    /// the span has none.
    /// </summary>
    public JumpSpanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Spans.JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).EventProperties;
    }
}

public class JumpSpanObjectDescriptor_EventTags_Property : ZPropertyDescriptor
{
    public JumpSpanObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Spans.JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).EventTags;
    }
}

public class JumpSpanObjectDescriptor_Log_Property : ZPropertyDescriptor
{
    public JumpSpanObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Spans.JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Log;
    }
}

public class JumpSpanObjectDescriptor_Context_Property : ZPropertyDescriptor
{
    /// <summary>
    /// Context is input- and output-ignored like its neighbours, but it is the one member in this
    /// group marked settable.
    /// </summary>
    public JumpSpanObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Spans.JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Context;
    }

    /// <summary>
    /// Assignment through as means null or any object that is not an IZContext clears Context
    /// rather than throwing.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Songs.Scores.Spans.JumpSpan ?? throw new NullReferenceException($"{o.GetType()} is not a JumpSpan")).Context = val as IZ.Core.Contexts.IZContext;
    }
}
