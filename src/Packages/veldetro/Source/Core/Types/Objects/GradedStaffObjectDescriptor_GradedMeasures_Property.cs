/*
 * Exposes a GradedStaff's GradedMeasures, a List<GradedMeasure>, as a settable property with a
 * null default. It is one of the few staff collections that is not flagged input- or
 * output-ignored. The HashSet passed to the base constructor holds a single null entry, where the
 * other descriptors here pass an empty set.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor_GradedMeasures_Property : ZPropertyDescriptor {
        public GradedStaffObjectDescriptor_GradedMeasures_Property(IZTypeMap typeMap)
            : base(typeMap, "GradedMeasures", "gradedMeasures", typeof(List<GradedMeasure>), null, new HashSet<string>(new string[] { null }), null, false) {
            IsSettable = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            return gradedStaff.GradedMeasures;
        }

        public override void SetValue(object o, object val)
        {
            var gradedStaff = o as GradedStaff;
            if (gradedStaff == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedStaff", o.GetType()));
            }
            // The as-cast needs exactly List<GradedMeasure>: a List<object> or a GradedMeasure[]
            // yields null, so GradedMeasures becomes null.
            gradedStaff.GradedMeasures = val as List<GradedMeasure>;
        }
    }
}
