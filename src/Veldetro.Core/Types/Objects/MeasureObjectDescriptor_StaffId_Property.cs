/*
 * Gives the type map read and write access to a Measure's long StaffId.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;

    public class MeasureObjectDescriptor_StaffId_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// The one-entry set holds "Full", and the default 0L stays a boxed long to match
        /// typeof(long).
        /// </summary>
        public MeasureObjectDescriptor_StaffId_Property(IZTypeMap typeMap) : base(typeMap, "StaffId", "staffId", typeof(long), 0L, new HashSet<string> { "Full" }, null, false)
        {
            base.IsSettable = true;
        }

        override public object GetValue(object o)
        {
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).StaffId;
        }

        /// <summary>
        /// Only a boxed long unboxes here; a boxed int 2 throws InvalidCastException, and null
        /// throws NullReferenceException.
        /// </summary>
        override public void SetValue(object o, object val)
        {
            (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).StaffId = (long)val;
        }
    }
}
