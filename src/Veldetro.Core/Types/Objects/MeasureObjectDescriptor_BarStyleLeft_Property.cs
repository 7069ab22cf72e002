/*
 * Lets the IZ type map read and write a Measure's BarStyleLeft through object-typed calls; the
 * constructor registers both spellings of the name, the MeasureBarStyle type and
 * MeasureBarStyle.None as its default, and sets the output-ignored and settable flags.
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

    public class MeasureObjectDescriptor_BarStyleLeft_Property : ZPropertyDescriptor
    {
        public MeasureObjectDescriptor_BarStyleLeft_Property(IZTypeMap typeMap) : base(typeMap, "BarStyleLeft", "barStyleLeft", typeof(MeasureBarStyle), MeasureBarStyle.None, new HashSet<string> { }, null, false)
        {
            base.IsOutputIgnored = true;
            base.IsSettable = true;
        }

        override public object GetValue(object o)
        {
            // If o is null, the o.GetType() call inside the throw expression raises the
            // NullReferenceException itself, so the custom message is never built.
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).BarStyleLeft;
        }

        /// <summary>
        /// Unboxes val straight to MeasureBarStyle, so a null val throws NullReferenceException and
        /// a boxed value of another type throws InvalidCastException.
        /// </summary>
        override public void SetValue(object o, object val)
        {
            (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).BarStyleLeft = (MeasureBarStyle)val;
        }
    }
}
