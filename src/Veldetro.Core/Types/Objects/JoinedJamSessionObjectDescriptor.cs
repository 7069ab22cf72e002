/*
 * Exposes the Context member of a JoinedJamSession to the type map as a descriptor that is
 * excluded from input and output, yet settable and marked inherited, reading and writing it
 * through direct casts.
 */
using System;
using IZ.Core.Contexts;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using Veldetro.Core.Jams.Data;

namespace Veldetro.Core.Types.Objects;

public class JoinedJamSessionObjectDescriptor_Context_Property : ZPropertyDescriptor
{
    public JoinedJamSessionObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, [], null, false)
    {
        IsInputIgnored = true;
        IsOutputIgnored = true;
        IsSettable = true;
        IsInherited = true;
    }

    public override object GetValue(object o)
    {
        return (o as JoinedJamSession ?? throw new NullReferenceException($"{o.GetType()} is not a JoinedJamSession")).Context;
    }
    
    public override void SetValue(object o, object val)
    {
        (o as JoinedJamSession ?? throw new NullReferenceException($"{o.GetType()} is not a JoinedJamSession")).Context = val as IZContext;
    }
}
