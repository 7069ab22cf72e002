/*
 * Reads and writes the Context of an InstrumentSynthesizer, built the same way as the
 * InstrumentSynthFile Context descriptor.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthesizerObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Input-ignored, output-ignored, settable and inherited.
        /// </summary>
        public InstrumentSynthesizerObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        /// <summary>
        /// Any object that is not an InstrumentSynthesizer, or a null o, ends in
        /// NullReferenceException.
        /// </summary>
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).Context;
        }
        /// <summary>
        /// A value that is not an IZContext is assigned as null.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).Context = val as IZ.Core.Contexts.IZContext;
        }
    }
}
