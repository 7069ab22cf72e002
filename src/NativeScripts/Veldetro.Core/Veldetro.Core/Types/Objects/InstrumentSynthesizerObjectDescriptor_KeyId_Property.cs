/*
 * Exposes an InstrumentSynthesizer's string KeyId for reading only.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthesizerObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Uses the same settings as the InstrumentSynthFile KeyId descriptor: true as the final
        /// base argument, input-ignored, output-ignored, inherited, and no SetValue override.
        /// </summary>
        public InstrumentSynthesizerObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string),  null, new System.Collections.Generic.HashSet<string>(), null, true) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// Throws NullReferenceException for a null o or one that is not an InstrumentSynthesizer.
        /// </summary>
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).KeyId;
        }
    }
}
