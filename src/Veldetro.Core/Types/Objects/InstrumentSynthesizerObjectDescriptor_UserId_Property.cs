/*
 * Reads and writes InstrumentSynthesizer.UserId, a string, from untyped arguments after casting
 * the target.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthesizerObjectDescriptor_UserId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        public InstrumentSynthesizerObjectDescriptor_UserId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "UserId", "userId", typeof(System.String),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).UserId;
        }
        /// <summary>
        /// A string or null is stored as given. Any other type, such as a boxed number, throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).UserId = ((System.String)val);
        }
    }
}
