/*
 * Provides read-only descriptor access to a GradedStaff's PendingMeasure, a GradedMeasure with a
 * null default. It is flagged input-ignored and output-ignored. The last base-constructor argument
 * is true here, while every other descriptor shown passes false.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor_PendingMeasure_Property : ZPropertyDescriptor {
        public GradedStaffObjectDescriptor_PendingMeasure_Property(IZTypeMap typeMap)
            : base(typeMap, "PendingMeasure", "pendingMeasure", typeof(GradedMeasure), null, new HashSet<string>(new string[] { }), null, true) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            // The member is returned unchanged, so null comes back whenever the staff has no
            // pending measure.
            return gradedStaff.PendingMeasure;
        }
    }
}
