/*
 * Reads and writes the string Id of an InstrumentSynthFile by casting the incoming object.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Settable and inherited, but unlike KeyId it is neither input-ignored nor output-ignored.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).Id;
        }
        /// <summary>
        /// Null passes the string cast and is assigned as Id, while any other non-string value
        /// raises InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).Id = ((string)val);
        }
    }
}
