/*
 * Reads and writes the string WebId of an InstrumentSynthFile.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_WebId_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Settable, with true as the final base argument, the same pairing as KeyMin and
        /// VelocityMin.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_WebId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "WebId", "webId", typeof(string),  null, new System.Collections.Generic.HashSet<string>(), null, true) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).WebId;
        }
        /// <summary>
        /// Null is stored as it is, while a non-string value throws InvalidCastException from the
        /// cast.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).WebId = ((string)val);
        }
    }
}
