/*
 * Describes GradedMeasure.GradedMarks, a List<GradedMark>, as settable with a null default. A set
 * holding a single null string is also passed to the base constructor.
 */
using System;
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Recording;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMeasureObjectDescriptor_GradedMarks_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_GradedMarks_Property( IZTypeMap typeMap ) : base( typeMap, "GradedMarks", "gradedMarks", typeof( List<GradedMark> ), null, new HashSet<string>() { null } )
        {
            IsSettable = true;
        }

        /// <summary>
        /// Returns whatever list the measure holds, null included. Only an argument that is not a
        /// GradedMeasure throws.
        /// </summary>
        public override object GetValue( object o ) => ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).GradedMarks;

        /// <summary>
        /// A value that is not a List&lt;GradedMark&gt;, such as a GradedMark array, becomes null
        /// through the as cast and is stored as null.
        /// </summary>
        public override void SetValue( object o, object val ) => ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).GradedMarks = val as List<GradedMark>;
    }
}
