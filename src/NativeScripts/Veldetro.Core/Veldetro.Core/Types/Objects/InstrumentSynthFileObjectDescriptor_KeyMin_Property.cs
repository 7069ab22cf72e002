/*
 * Reads and writes KeyMin, a nullable ushort on an InstrumentSynthFile.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_KeyMin_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Passes true as the final base argument and sets only IsSettable.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_KeyMin_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyMin", "keyMin", typeof(System.Nullable<ushort>),  null, new System.Collections.Generic.HashSet<string>(), null, true) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).KeyMin;
        }
        /// <summary>
        /// The cast val as ushort? keeps only a boxed ushort: a boxed int 60 becomes null, while a
        /// boxed ushort 60 stays 60.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).KeyMin = val as System.Nullable<ushort>;
        }
    }
}
