/*
 * Provides read-only descriptor access to a GradedStaff's GradedChildren, typed as
 * List<IGradedObject> with a null default. It is flagged input-ignored, output-ignored and
 * inherited. No setter is defined, so the property cannot be assigned through this descriptor.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor_GradedChildren_Property : ZPropertyDescriptor {
        public GradedStaffObjectDescriptor_GradedChildren_Property(IZTypeMap typeMap)
            : base(typeMap, "GradedChildren", "gradedChildren", typeof(List<IGradedObject>), null, new HashSet<string>(new string[] { }), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            // Returns whatever the GradedChildren property yields, boxed as object.
            return gradedStaff.GradedChildren;
        }
    }
}
