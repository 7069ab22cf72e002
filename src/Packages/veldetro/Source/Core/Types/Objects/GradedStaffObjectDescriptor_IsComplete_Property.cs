/*
 * Provides read-only descriptor access to a GradedStaff's IsComplete flag, a bool with default
 * false. It is flagged input-ignored and output-ignored, and it is neither settable nor inherited
 * here. GetValue returns the flag boxed as bool.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor_IsComplete_Property : ZPropertyDescriptor {
        public GradedStaffObjectDescriptor_IsComplete_Property(IZTypeMap typeMap)
            : base(typeMap, "IsComplete", "isComplete", typeof(bool), false, new HashSet<string>(new string[] { }), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            return gradedStaff.IsComplete;
        }
    }
}
