/*
 * Gives read access to an InstrumentSynthFile's EventTags, declared as Dictionary<string, object>
 * like EventProperties.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// The flags match the EventProperties descriptor: input-ignored, output-ignored and
        /// inherited, with IsSettable left unset.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// Fails with NullReferenceException when o is not an InstrumentSynthFile.
        /// </summary>
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).EventTags;
        }
    }
}
