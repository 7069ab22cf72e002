/*
 * Reads and writes the Context of a JamConnectionOption for the type map. The descriptor is
 * ignored for input and output, yet settable and inherited. Both accessors cast the target first
 * and throw NullReferenceException when it is not a JamConnectionOption.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using System;
using System.Collections.Generic;
using Veldetro.Core.Jams.Data;

namespace Veldetro.Core.Types.Objects
{
    public class JamConnectionOptionObjectDescriptor_Context_Property
        : ZPropertyDescriptor
    {
        public JamConnectionOptionObjectDescriptor_Context_Property(
            IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>(), null)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o)
        {
            var obj = o as JamConnectionOption ?? throw new NullReferenceException($"{o.GetType()} is not a JamConnectionOption");
            return obj.Context;
        }

        public override void SetValue(object o, object val)
        {
            var obj = o as JamConnectionOption ?? throw new NullReferenceException($"{o.GetType()} is not a JamConnectionOption");
            // A value that is not an IZContext, or null, leaves Context null instead of raising.
            obj.Context = val as IZ.Core.Contexts.IZContext;
        }

    }
}
