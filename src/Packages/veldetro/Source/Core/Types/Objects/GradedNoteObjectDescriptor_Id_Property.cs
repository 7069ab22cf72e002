/*
 * Gives descriptor access to a GradedNote's Id as a string with a null default. It is flagged
 * settable and inherited, but not observable or ignored. The getter and setter reject targets that
 * are not GradedNotes by throwing a NullReferenceException that names the target's type.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedNoteObjectDescriptor_Id_Property : ZPropertyDescriptor {
        public GradedNoteObjectDescriptor_Id_Property(IZTypeMap typeMap)
            : base(typeMap, "Id", "id", typeof(string), null, new HashSet<string>(new string[] { }), null, false) {
            IsSettable = true;
            IsInherited = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            return gradedNote.Id;
        }

        public override void SetValue(object o, object val)
        {
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            // This is a direct cast, not as: null is stored unchanged, but a non-string value such
            // as a boxed int throws InvalidCastException.
            gradedNote.Id = (string)val;
        }
    }
}
