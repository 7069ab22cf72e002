/*
 * Adds the Log and Context property descriptors and three query method descriptors for
 * WebPageSection. The property descriptors read a member of the section, and the Context one can
 * also assign it. Each method descriptor's Invoke forwards to the same-named parameterless method
 * on the section. Every accessor downcasts the object with `as` and throws NullReferenceException
 * naming the runtime type when it is not a WebPageSection.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects;

/// <summary>
/// Log is read-only: GetValue is the only override and IsSettable stays unset, while both ignore
/// flags and IsInherited are set.
/// </summary>
public class WebPageSectionObjectDescriptor_Log_Property : ZPropertyDescriptor
{
    public WebPageSectionObjectDescriptor_Log_Property(IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default(IZ.Core.Observability.Logging.IZLogger), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.WebPages.WebPageSection ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageSection")).Log;
    }
}

public class WebPageSectionObjectDescriptor_Context_Property : ZPropertyDescriptor
{
    public WebPageSectionObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default(IZ.Core.Contexts.IZContext), new HashSet<string>(), null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as Veldetro.Core.WebPages.WebPageSection ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageSection")).Context;
    }

    /// <summary>
    /// `as` converts a value that is not an IZContext to null, so such a value clears the section's
    /// Context without raising an exception.
    /// </summary>
    public override void SetValue(object o, object val)
    {
        (o as Veldetro.Core.WebPages.WebPageSection ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageSection")).Context = val as IZ.Core.Contexts.IZContext;
    }
}

public class WebPageSectionObjectDescriptor_GetPreviewImageFile_Method : ZMethodDescriptor
{
    /// <summary>
    /// The set argument here is new HashSet&lt;string&gt; { null }, holding one null entry. This
    /// differs both from the empty sets passed by the property descriptors and from Staff's set
    /// holding "Score".
    /// </summary>
    public WebPageSectionObjectDescriptor_GetPreviewImageFile_Method(IZTypeMap typeMap) : base(typeMap, "GetPreviewImageFile", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<Veldetro.Core.Files.DataFile>), new HashSet<string> { null }, null, false)
    {
    }

    /// <summary>
    /// Ignores context and args and returns, typed as object, whatever GetPreviewImageFile returns;
    /// the declared result type is IZResult&lt;DataFile&gt;.
    /// </summary>
    public override object Invoke(IZContext context, object o, params object[] args)
    {
        return (o as Veldetro.Core.WebPages.WebPageSection ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageSection")).GetPreviewImageFile();
    }
}

public class WebPageSectionObjectDescriptor_GetDiagram_Method : ZMethodDescriptor
{
    /// <summary>
    /// Has the same shape as GetPreviewImageFile: no parameters, Query execution, and a set holding
    /// a single null entry.
    /// </summary>
    public WebPageSectionObjectDescriptor_GetDiagram_Method(IZTypeMap typeMap) : base(typeMap, "GetDiagram", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<Veldetro.Core.Songs.Diagrams.Diagram>), new HashSet<string> { null }, null, false)
    {
    }

    /// <summary>
    /// Drops context and args and calls GetDiagram with no arguments, returning its result typed as
    /// object.
    /// </summary>
    public override object Invoke(IZContext context, object o, params object[] args)
    {
        return (o as Veldetro.Core.WebPages.WebPageSection ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageSection")).GetDiagram();
    }
}

public class WebPageSectionObjectDescriptor_GetActions_Method : ZMethodDescriptor
{
    public WebPageSectionObjectDescriptor_GetActions_Method(IZTypeMap typeMap) : base(typeMap, "GetActions", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<Veldetro.Core.WebPages.WebPageAction[]>), new HashSet<string> { null }, null, false)
    {
    }

    /// <summary>
    /// GetActions is forwarded with no arguments; its result is declared as IZResult of a
    /// WebPageAction array.
    /// </summary>
    public override object Invoke(IZContext context, object o, params object[] args)
    {
        return (o as Veldetro.Core.WebPages.WebPageSection ?? throw new NullReferenceException($"{o.GetType()} is not a WebPageSection")).GetActions();
    }
}
