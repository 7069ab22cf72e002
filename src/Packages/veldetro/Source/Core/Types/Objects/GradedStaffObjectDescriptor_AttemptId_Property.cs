/*
 * Exposes a GradedStaff's AttemptId as a string with a null default. The property is flagged
 * settable only, so unlike Score it is not marked inherited or observable. The getter and setter
 * share a guard that downcasts the target and throws for any object that is not a GradedStaff.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor_AttemptId_Property : ZPropertyDescriptor {
        public GradedStaffObjectDescriptor_AttemptId_Property(IZTypeMap typeMap)
            : base(typeMap, "AttemptId", "attemptId", typeof(string), null, new HashSet<string>(new string[] { }), null, false) {
            IsSettable = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            return gradedStaff.AttemptId;
        }

        public override void SetValue(object o, object val)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            // A direct cast: null is allowed and stored, but any non-string value throws
            // InvalidCastException.
            gradedStaff.AttemptId = (string)val;
        }
    }
}
