/*
 * Exposes the expected Staff score object that a GradedStaff is graded against, typed as the Staff
 * class from the songs namespace with a null default. It is flagged input-ignored, output-ignored
 * and settable. GetValue and SetValue both validate the target type before accessing the member.
 */
using System.Collections.Generic;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor_ExpectedStaff_Property : ZPropertyDescriptor {
        public GradedStaffObjectDescriptor_ExpectedStaff_Property(IZTypeMap typeMap)
            : base(typeMap, "ExpectedStaff", "expectedStaff", typeof(Staff), null, new HashSet<string>(new string[] { }), null, false) {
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
            return gradedStaff.ExpectedStaff;
        }

        public override void SetValue(object o, object val)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            // Because the value uses as, passing an object of another type silently clears
            // ExpectedStaff to null rather than raising an error.
            gradedStaff.ExpectedStaff = val as Staff;
        }
    }
}
