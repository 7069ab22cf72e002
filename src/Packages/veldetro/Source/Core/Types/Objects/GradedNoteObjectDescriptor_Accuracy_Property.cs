/*
 * Gives reflective-style read and write access to a GradedNote's Accuracy, typed as short with
 * default 0 and flagged settable, inherited and observable. Both accessors share the same guard,
 * which downcasts the target and rejects anything else.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedNoteObjectDescriptor_Accuracy_Property : ZPropertyDescriptor {
        public GradedNoteObjectDescriptor_Accuracy_Property(IZTypeMap typeMap)
            : base(typeMap, "Accuracy", "accuracy", typeof(short), 0, new HashSet<string>(new string[] { }), null, false) {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedNote = o as GradedNote;
            // If o is itself null, o.GetType() in the message throws a NullReferenceException with
            // no text before this exception can be built.
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            return gradedNote.Accuracy;
        }

        public override void SetValue(object o, object val)
        {
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            // The cast only succeeds for a boxed short; a boxed int or long throws
            // InvalidCastException rather than narrowing.
            gradedNote.Accuracy = (short)val;
        }
    }
}
