/*
 * Exposes GradedMeasure.Accuracy to the type map as "accuracy", a settable short with a default of
 * 0.
 */
using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Recording;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMeasureObjectDescriptor_Accuracy_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_Accuracy_Property( IZTypeMap typeMap ) : base( typeMap, "Accuracy", "accuracy", typeof( short ), 0 )
        {
            IsSettable   =  true;
            IsInherited  =  true;
            IsObservable =  true;
        }

        /// <summary>
        /// Accuracy is a short, so ?. yields null only when o is not a GradedMeasure, and ?? throws
        /// in exactly that case.
        /// </summary>
        public override object GetValue( object o ) => ( o as GradedMeasure )?.Accuracy ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" );

        /// <summary>
        /// The unboxing cast needs a boxed short: a boxed int 5 throws InvalidCastException.
        /// </summary>
        public override void SetValue( object o, object val ) => ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).Accuracy = (short) val;
    }
}
