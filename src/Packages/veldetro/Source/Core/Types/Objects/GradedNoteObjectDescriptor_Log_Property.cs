/*
 * Provides read-only descriptor access to a GradedNote's Log, an IZLogger with a null default. It
 * is flagged input-ignored, output-ignored and inherited. No SetValue override is defined and
 * IsSettable is not set in this class.
 */
using System.Collections.Generic;
using Veldetro.Core.Grading.Graded;
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedNoteObjectDescriptor_Log_Property : ZPropertyDescriptor {
        public GradedNoteObjectDescriptor_Log_Property(IZTypeMap typeMap)
            : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), null, new HashSet<string>(new string[] { }), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
   
        public override object GetValue(object o)
        {
            var gradedNote = o as GradedNote;
            if (gradedNote == null) {
                throw new System.NullReferenceException(string.Format("{0} is not a GradedNote", o.GetType()));
            }
            // The value is returned as-is, so a note without a logger yields null here.
            return gradedNote.Log;
        }
    }
}
