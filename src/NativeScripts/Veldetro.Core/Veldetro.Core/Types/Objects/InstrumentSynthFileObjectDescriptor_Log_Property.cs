/*
 * Exposes the IZLogger held in an InstrumentSynthFile's Log for reading only.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Input-ignored, output-ignored and inherited, and because only GetValue is overridden,
        /// this class supplies no setter of its own.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// A wrongly typed o throws NullReferenceException.
        /// </summary>
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).Log;
        }
    }
}
