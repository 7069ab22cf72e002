/*
 * Provides read-only descriptor access to a GradedStaff's PlayedNotes, typed as List<PlayedNote>
 * from the recording namespace, with a null default. It is flagged input-ignored, output-ignored
 * and inherited. No SetValue override is defined, so the list cannot be replaced through this
 * descriptor.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using Veldetro.Core.Recording;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor_PlayedNotes_Property : ZPropertyDescriptor {
        public GradedStaffObjectDescriptor_PlayedNotes_Property(IZTypeMap typeMap)
            : base(typeMap, "PlayedNotes", "playedNotes", typeof(List<PlayedNote>), null, new HashSet<string>(new string[] { }), null, false) {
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
            return gradedStaff.PlayedNotes;
        }
    }
}
