/*
 * Supplies the Log, Context and GetMeasures descriptors for Staff. Log can only be read, Context
 * can be read and assigned, and GetMeasures forwards an invocation to the staff's own GetMeasures.
 * Each accessor downcasts the incoming object with `as` and throws NullReferenceException naming
 * the runtime type when it is not a Staff.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects;

/// <summary>
/// Overrides only GetValue and leaves IsSettable unset, so the logger can be read through this
/// descriptor but no setter is supplied for it here.
/// </summary>
public class StaffObjectDescriptor_Log_Property : ZPropertyDescriptor
{
    public StaffObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff")).Log;
    }
}

public class StaffObjectDescriptor_Context_Property : ZPropertyDescriptor
{
    public StaffObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.Songs.Scores.Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff")).Context;
    }

    /// <summary>
    /// `as` turns a value that is not an IZContext into null, so a mismatched value clears the
    /// staff's Context rather than throwing.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.Songs.Scores.Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff")).Context = val as IZ.Core.Contexts.IZContext;
    }
}

public class StaffObjectDescriptor_GetMeasures_Method : ZMethodDescriptor
{
    public StaffObjectDescriptor_GetMeasures_Method(IZTypeMap typeMap) : base(typeMap, "GetMeasures", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<Veldetro.Core.Songs.Scores.Measure[]>), new HashSet<string> { "Score" }, null, false)
    {
    }

    /// <summary>
    /// The context and args parameters are not used: the staff's GetMeasures runs with no
    /// arguments, and its result is returned typed as object.
    /// </summary>
    public override object Invoke(IZContext context, object o, params object[] args)
    {
        return (o as Veldetro.Core.Songs.Scores.Staff ?? throw new NullReferenceException($"{o.GetType()} is not a Staff")).GetMeasures();
    }
}
