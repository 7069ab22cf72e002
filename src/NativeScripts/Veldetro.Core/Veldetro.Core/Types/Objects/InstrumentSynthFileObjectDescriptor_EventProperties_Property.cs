/*
 * Gives read access to an InstrumentSynthFile's EventProperties, declared as Dictionary<string,
 * object>, by overriding only GetValue.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Registered under "EventProperties" and "eventProperties" and flagged input-ignored,
        /// output-ignored and inherited, but not settable.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// Casts o the same way as the other accessors, so a null or wrongly typed object ends in
        /// NullReferenceException.
        /// </summary>
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).EventProperties;
        }
    }
}
