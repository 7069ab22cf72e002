/*
 * Lets the type map read a Measure's BarStyles value; it overrides only GetValue and, unlike the
 * settable descriptors, leaves IsSettable unset.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;
    using Veldetro.Core.Songs.Scores.Notations;

    public class MeasureObjectDescriptor_BarStyles_Property : ZPropertyDescriptor
    {
        public MeasureObjectDescriptor_BarStyles_Property(IZTypeMap typeMap) : base(typeMap, "BarStyles", "barStyles", typeof(MeasureBarStyles), null, new HashSet<string> { }, null, false)
        {
            base.IsInputIgnored = true;
            base.IsOutputIgnored = true;
        }

        override public object GetValue(object o)
        {
            // The as-cast yields null for any object that is not a Measure, and the throw
            // expression turns that into a NullReferenceException naming o's runtime type.
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).BarStyles;
        }
    }
}
