/*
 * Maps GradedMeasure.ExpectedMeasure, typed Measure, as a settable entry that is ignored for input
 * and output.
 */
using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMeasureObjectDescriptor_ExpectedMeasure_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_ExpectedMeasure_Property( IZTypeMap typeMap ) : base( typeMap, "ExpectedMeasure", "expectedMeasure", typeof( Measure ) )
        {
            IsInputIgnored  = true;
            IsOutputIgnored = true;
            IsSettable      = true;
        }

        /// <summary>
        /// Only the cast is checked, so a GradedMeasure whose ExpectedMeasure is null returns null
        /// instead of throwing.
        /// </summary>
        public override object GetValue( object o ) => ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).ExpectedMeasure;

        /// <summary>
        /// The as cast turns a value that is not a Measure into null, so a wrongly typed value
        /// clears the field without an error.
        /// </summary>
        public override void SetValue( object o, object val ) => ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).ExpectedMeasure = val as Measure;
    }
}
