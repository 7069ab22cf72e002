/*
 * Exposes a GradedNote's Context, typed as IZContext with a null default, through the
 * property-descriptor interface. It is flagged input-ignored, output-ignored, settable and
 * inherited. Unlike the numeric note properties here, it is not marked observable.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedNoteObjectDescriptor_Context_Property : ZPropertyDescriptor {
        public GradedNoteObjectDescriptor_Context_Property(IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), null, new HashSet<string>(new string[] { }), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            return gradedNote.Context;
        }

        public override void SetValue(object o, object val)
        {
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            // The as-cast means a null value, or any value that is not an IZContext, is stored as
            // null instead of throwing. This differs from the unboxing casts that the short and
            // decimal properties use.
            gradedNote.Context = val as IZ.Core.Contexts.IZContext;
        }
    }
}
