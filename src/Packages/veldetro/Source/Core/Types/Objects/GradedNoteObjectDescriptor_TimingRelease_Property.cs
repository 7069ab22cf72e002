/*
 * Exposes a GradedNote's TimingRelease as a decimal with default 0 through the property-descriptor
 * interface. It is flagged settable, inherited and observable. GetValue returns the value boxed as
 * decimal, and SetValue expects the same boxed type back.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedNoteObjectDescriptor_TimingRelease_Property : ZPropertyDescriptor {
        public GradedNoteObjectDescriptor_TimingRelease_Property(IZTypeMap typeMap)
            : base(typeMap, "TimingRelease", "timingRelease", typeof(decimal), 0, new HashSet<string>(new string[] { }), null, false) {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            return gradedNote.TimingRelease;
        }

        public override void SetValue(object o, object val)
        {
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            // The unboxing needs a boxed decimal exactly: a boxed double such as 0.5 or an int
            // such as 1 throws InvalidCastException instead of being converted.
            gradedNote.TimingRelease = (decimal)val;
        }
    }
}
