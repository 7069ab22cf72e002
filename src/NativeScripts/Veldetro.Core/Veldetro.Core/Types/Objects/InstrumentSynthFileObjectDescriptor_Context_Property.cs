/*
 * Reads and writes the Context of an InstrumentSynthFile for callers that hold the file as a plain
 * object.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        public InstrumentSynthFileObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        /// <summary>
        /// An object of another type throws NullReferenceException naming its runtime type, and a
        /// null o throws the same exception from o.GetType().
        /// </summary>
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).Context;
        }
        /// <summary>
        /// The as-cast stores null for any value that is not an IZContext.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }
}
