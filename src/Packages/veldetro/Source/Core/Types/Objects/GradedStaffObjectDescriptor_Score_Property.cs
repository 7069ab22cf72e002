/*
 * Exposes a GradedStaff's Score as a short with default 0 through the property-descriptor
 * interface. It is flagged settable, inherited and observable, which matches the note-level
 * Accuracy and Dynamics descriptors. Reads return a boxed short, and writes must supply one.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor_Score_Property : ZPropertyDescriptor {
        public GradedStaffObjectDescriptor_Score_Property(IZTypeMap typeMap)
            : base(typeMap, "Score", "score", typeof(short), 0, new HashSet<string>(new string[] { }), null, false) {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            return gradedStaff.Score;
        }

        public override void SetValue(object o, object val)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            // Unboxing accepts only a boxed short: a boxed int score such as 100 throws
            // InvalidCastException, and null throws NullReferenceException.
            gradedStaff.Score = (short)val;
        }
    }
}
