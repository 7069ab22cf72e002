/*
 * Reads and writes the GeneralMidiPreset in an InstrumentSynthFile's MidiPreset.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor_MidiPreset_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        /// <summary>
        /// Settable, with false as the final base argument and the other flags as the base
        /// constructor sets them.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor_MidiPreset_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "MidiPreset", "midiPreset", typeof(Veldetro.Core.Users.Instruments.GeneralMidiPreset),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsSettable = true;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).MidiPreset;
        }
        /// <summary>
        /// The explicit cast throws InvalidCastException for a value of another type, rather than
        /// turning it into null as the as-casts do.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthFile??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthFile")).MidiPreset = ((Veldetro.Core.Users.Instruments.GeneralMidiPreset)val);
        }
    }
}
