/*
 * Reads and writes the string Extension of an InstrumentSynthFile by casting the object it is
 * given.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_Extension_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Only IsSettable is turned on here, and the input, output and inherited flags stay as the
        /// base constructor leaves them.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_Extension_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Extension", "extension", typeof(string),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).Extension;
        }
        /// <summary>
        /// The (string) cast lets null through but throws InvalidCastException for a non-string
        /// value, such as a boxed int.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).Extension = ((string)val);
        }
    }
}
