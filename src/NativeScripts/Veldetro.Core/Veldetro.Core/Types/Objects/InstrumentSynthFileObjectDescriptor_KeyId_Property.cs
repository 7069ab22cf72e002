/*
 * Exposes an InstrumentSynthFile's string KeyId for reading only.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Unlike Id, the last base argument here is true, and the descriptor is input-ignored,
        /// output-ignored and inherited, with no SetValue override.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string),  null, new System.Collections.Generic.HashSet<string>(), null, true) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).KeyId;
        }
    }
}
