/*
 * Gives descriptor access to the GradedAttempt that a GradedStaff belongs to, with a null default.
 * It is flagged input-ignored, output-ignored and settable, but not inherited. The accessors
 * downcast the target and throw a NullReferenceException that names the type when the target is
 * not a GradedStaff.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor_Attempt_Property : ZPropertyDescriptor {
        public GradedStaffObjectDescriptor_Attempt_Property(IZTypeMap typeMap)
            : base(typeMap, "Attempt", "attempt", typeof(GradedAttempt), null, new HashSet<string>(new string[] { }), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            return gradedStaff.Attempt;
        }

        public override void SetValue(object o, object val)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            // The as-cast turns a null value, or any object that is not a GradedAttempt, into null
            // on the staff instead of throwing.
            gradedStaff.Attempt = val as GradedAttempt;
        }
    }
}
