/*
 * Gives read-only access to an InstrumentSynthFile's string PackageName.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_PackageName_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Input-ignored and output-ignored, but not marked inherited, and there is no SetValue
        /// override.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_PackageName_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PackageName", "packageName", typeof(string),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        /// <summary>
        /// A null or wrongly typed o throws NullReferenceException.
        /// </summary>
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).PackageName;
        }
    }
}
