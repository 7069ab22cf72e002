/*
 * Reads and writes InstrumentSynthesizer.Sections, a list of InstrumentSynthSection, and carries
 * child and delete settings on the descriptor itself.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthesizerObjectDescriptor_Sections_Property : IZ.Core.Api.Types.ZPropertyDescriptor {
        public InstrumentSynthesizerObjectDescriptor_Sections_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Sections", "sections", typeof(System.Collections.Generic.List<Veldetro.Core.Synths.InstrumentSynthSection>),  null, new System.Collections.Generic.HashSet<string>(), null, false) {
            IsSettable = true;
            // Synth and the cascade delete behavior are only recorded on the descriptor. Neither
            // GetValue nor SetValue reads them or touches the sections.
            ChildPropertyName = "Synth";
            ChildDeleteBehavior = IZ.Core.Data.Attributes.ApiDeleteBehavior.Cascade;
        }
        public override object GetValue(object o) {
            return (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).Sections;
        }
        /// <summary>
        /// The assignment uses as rather than a cast, so a value that is not a
        /// List&lt;InstrumentSynthSection&gt; is stored as null instead of throwing, and the
        /// existing sections are dropped.
        /// </summary>
        public override void SetValue(object o, object val) {
            (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).Sections = val as System.Collections.Generic.List<Veldetro.Core.Synths.InstrumentSynthSection>;
        }
    }
}
