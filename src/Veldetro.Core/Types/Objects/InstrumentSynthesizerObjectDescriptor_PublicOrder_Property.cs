/*
 * Reads and writes InstrumentSynthesizer.PublicOrder, an Int16, through untyped object arguments.
 * Both accessors cast the target first.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthesizerObjectDescriptor_PublicOrder_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        public InstrumentSynthesizerObjectDescriptor_PublicOrder_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PublicOrder", "publicOrder", typeof(System.Int16),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).PublicOrder;
        }
        /// <summary>
        /// The setter unboxes val, which must be a boxed short: (short)3 stores 3, a boxed int 3
        /// throws InvalidCastException and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).PublicOrder = ((System.Int16)val);
        }
    }
}
