/*
 * Exposes GradedMeasure.MeasureIndex as a settable long named "measureIndex" with a default of 0.
 */
using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Recording;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMeasureObjectDescriptor_MeasureIndex_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_MeasureIndex_Property( IZTypeMap typeMap ) : base( typeMap, "MeasureIndex", "measureIndex", typeof( long ), 0 )
        {
            IsSettable = true;
        }

        /// <summary>
        /// The ?? throw fires only when o is not a GradedMeasure, because a MeasureIndex of 0 is
        /// still a non-null long.
        /// </summary>
        public override object GetValue( object o ) => ( o as GradedMeasure )?.MeasureIndex ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" );

        /// <summary>
        /// The unboxing needs a boxed long: a boxed int 3 throws InvalidCastException rather than
        /// widening.
        /// </summary>
        public override void SetValue( object o, object val ) => ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).MeasureIndex = (long) val;
    }
}
