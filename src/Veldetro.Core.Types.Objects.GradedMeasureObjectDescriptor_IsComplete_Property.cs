/*
 * Reports GradedMeasure.IsComplete, a bool defaulting to false, as a get-only entry that is
 * ignored for input and output.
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
    public class GradedMeasureObjectDescriptor_IsComplete_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_IsComplete_Property( IZTypeMap typeMap ) : base( typeMap, "IsComplete", "isComplete", typeof( bool ), false )
        {
            IsInputIgnored  = true;
            IsOutputIgnored = true;
        }

        /// <summary>
        /// A bool never makes ?. return null for a real GradedMeasure, so false comes back as false
        /// and only a wrong object type throws.
        /// </summary>
        public override object GetValue( object o ) => ( o as GradedMeasure )?.IsComplete ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" );
    }
}
