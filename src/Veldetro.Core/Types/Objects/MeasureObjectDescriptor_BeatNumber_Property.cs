/*
 * Gives the type map read and write access to a Measure's long BeatNumber, passing values boxed as
 * object.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;

    public class MeasureObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The default is written 0L so the boxed default is a long, the same type as typeof(long)
        /// and the type SetValue unboxes.
        /// </summary>
        public MeasureObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap) : base(typeMap, "BeatNumber", "beatNumber", typeof(long), 0L, new HashSet<string> { }, null, false)
        {
            base.IsSettable = true;
        }

        override public object GetValue(object o)
        {
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).BeatNumber;
        }

        /// <summary>
        /// (long)val needs a boxed long: a boxed int 4 throws InvalidCastException instead of
        /// widening, and null throws NullReferenceException.
        /// </summary>
        override public void SetValue(object o, object val)
        {
            (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).BeatNumber = (long)val;
        }
    }
}
