/*
 * Reads and writes the string Id of an InstrumentSynthesizer.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthesizerObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Settable and inherited, matching the InstrumentSynthFile Id descriptor.
        /// </summary>
        public InstrumentSynthesizerObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsSettable = true;
            IsInherited = true;
        }
        /// <summary>
        /// A null or wrongly typed o throws NullReferenceException.
        /// </summary>
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).Id;
        }
        /// <summary>
        /// The string cast accepts null but throws InvalidCastException for any other type.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).Id = ((string)val);
        }
    }
}
