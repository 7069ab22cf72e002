/*
 * Lets the type map read a Measure's long ItemId; only GetValue is overridden, and the
 * input-ignored, output-ignored and inherited flags are set.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;

    public class MeasureObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
        public MeasureObjectDescriptor_ItemId_Property(IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(long), 0L, new HashSet<string> { }, null, false)
        {
            base.IsInputIgnored = true;
            base.IsOutputIgnored = true;
            base.IsInherited = true;
        }

        override public object GetValue(object o)
        {
            // A null o fails at o.GetType() before the message is formed; any non-Measure object
            // gets the custom NullReferenceException.
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).ItemId;
        }
    }
}
