/*
 * Exposes a GradedNote's Dynamics value through the generic ZPropertyDescriptor interface, so code
 * that holds only an object can read or write it. The constructor registers the name, the
 * camel-case key, the short type and a default of 0, and marks the property settable, inherited
 * and observable. GetValue and SetValue each downcast the target before touching the field.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedNoteObjectDescriptor_Dynamics_Property : ZPropertyDescriptor {
        public GradedNoteObjectDescriptor_Dynamics_Property(IZTypeMap typeMap)
            : base(typeMap, "Dynamics", "dynamics", typeof(short), 0, new HashSet<string>(new string[] { }), null, false) {
            IsSettable = true;
            IsInherited = true;
            IsObservable = true;
        }
   
        public override object GetValue(object o)
        {
            // The as-cast yields null for any target that is not a GradedNote, and the check below
            // turns that into an exception naming the actual runtime type.
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            return gradedNote.Dynamics;
        }

        public override void SetValue(object o, object val)
        {
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            // val must be a boxed short, because unboxing does not convert: a boxed int such as 5
            // throws InvalidCastException, and null throws NullReferenceException.
            gradedNote.Dynamics = (short)val;
        }
    }
}
