/*
 * Reads and writes VelocityMin, a nullable ushort on an InstrumentSynthFile, in the same way as
 * the KeyMin descriptor.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_VelocityMin_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// The final base argument is true, and only IsSettable is set.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_VelocityMin_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "VelocityMin", "velocityMin", typeof(System.Nullable<ushort>),  null, new System.Collections.Generic.HashSet<string>(), null, true) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).VelocityMin;
        }
        /// <summary>
        /// The as-cast turns a boxed int 100 into null rather than 100, and only a boxed ushort 100
        /// is stored unchanged.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).VelocityMin = val as System.Nullable<ushort>;
        }
    }
}
