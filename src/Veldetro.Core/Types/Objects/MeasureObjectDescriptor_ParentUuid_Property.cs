/*
 * Gives the type map read and write access to a Measure's ParentUuid string, with the settable and
 * inherited flags set.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;

    public class MeasureObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Passes a one-entry set holding "Full" and a null default, so a missing value is a null
        /// string rather than an empty one.
        /// </summary>
        public MeasureObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap) : base(typeMap, "ParentUuid", "parentUuid", typeof(string), null, new HashSet<string> { "Full" }, null, false)
        {
            base.IsSettable = true;
            base.IsInherited = true;
        }

        override public object GetValue(object o)
        {
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).ParentUuid;
        }

        /// <summary>
        /// (string)val lets null through as null, but any non-string value, such as a boxed long,
        /// throws InvalidCastException.
        /// </summary>
        override public void SetValue(object o, object val)
        {
            (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).ParentUuid = (string)val;
        }
    }
}
