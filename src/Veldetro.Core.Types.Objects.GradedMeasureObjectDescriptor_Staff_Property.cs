/*
 * Exposes GradedMeasure.Staff, typed GradedStaff, as a settable entry that is ignored for input
 * and output.
 */
using System;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Recording;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMeasureObjectDescriptor_Staff_Property : ZPropertyDescriptor
    {
        public GradedMeasureObjectDescriptor_Staff_Property( IZTypeMap typeMap ) : base( typeMap, "Staff", "staff", typeof( GradedStaff ) )
        {
            IsInputIgnored  = true;
            IsOutputIgnored = true;
            IsSettable      = true;
        }

        /// <summary>
        /// Returns the Staff reference as held, or null when none is set. Only an argument that is
        /// not a GradedMeasure throws.
        /// </summary>
        public override object GetValue( object o ) => ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).Staff;

        /// <summary>
        /// The as cast stores null for any value that is not a GradedStaff, so passing the wrong
        /// type clears the staff without an error.
        /// </summary>
        public override void SetValue( object o, object val ) => ( o as GradedMeasure ?? throw new System.NullReferenceException( $"{o.GetType()} is not a GradedMeasure" ) ).Staff = val as GradedStaff;
    }
}
