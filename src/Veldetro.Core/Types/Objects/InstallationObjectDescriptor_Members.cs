/*
 * Describes four members of Installation to the API type map: EventProperties, EventTags, Log and
 * Context. Each descriptor reads its member from an object that must be an Installation. All four
 * are marked as ignored for input and output and as inherited, and only Context is also settable
 * and overrides SetValue.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects;

public class InstallationObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
{
    public InstallationObjectDescriptor_EventProperties_Property(IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    /// <summary>
    /// If o is not an Installation, a NullReferenceException naming its actual type is thrown. A
    /// null o also throws, from the o.GetType() call inside that message.
    /// </summary>
    public override object GetValue(object o)
    {
        return (o as IZ.Core.Auth.Installation ?? throw new NullReferenceException($"{o.GetType()} is not a Installation")).EventProperties;
    }
}

/// <summary>
/// EventTags is declared with the same Dictionary&lt;string, object&gt; type and the same flags as
/// EventProperties and differs only in the member it reads.
/// </summary>
public class InstallationObjectDescriptor_EventTags_Property : ZPropertyDescriptor
{
    public InstallationObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<System.String, System.Object>), default(System.Collections.Generic.Dictionary<System.String, System.Object>), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as IZ.Core.Auth.Installation ?? throw new NullReferenceException($"{o.GetType()} is not a Installation")).EventTags;
    }
}

public class InstallationObjectDescriptor_Log_Property : ZPropertyDescriptor
{
    public InstallationObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as IZ.Core.Auth.Installation ?? throw new NullReferenceException($"{o.GetType()} is not a Installation")).Log;
    }
}

public class InstallationObjectDescriptor_Context_Property : ZPropertyDescriptor
{
    public InstallationObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as IZ.Core.Auth.Installation ?? throw new NullReferenceException($"{o.GetType()} is not a Installation")).Context;
    }

    /// <summary>
    /// The value is converted with as, so a val that is not an IZContext sets Context to null
    /// instead of throwing. The target must still be an Installation.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as IZ.Core.Auth.Installation ?? throw new NullReferenceException($"{o.GetType()} is not a Installation")).Context = val as IZ.Core.Contexts.IZContext;
    }
}
