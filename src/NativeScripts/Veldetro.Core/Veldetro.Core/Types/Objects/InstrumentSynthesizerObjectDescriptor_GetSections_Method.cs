/*
 * Lets the type system call GetSections on an InstrumentSynthesizer as a query that takes no
 * parameters and returns an IZResult of an InstrumentSynthSection array.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthesizerObjectDescriptor_GetSections_Method : IZ.Core.Api.Types.ZMethodDescriptor {
        /// <summary>
        /// The name set holds null, "Seed" and "Me", and HashSet accepts the null entry.
        /// </summary>
        public InstrumentSynthesizerObjectDescriptor_GetSections_Method(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GetSections", IZ.Core.Api.ApiExecutionType.Query, new System.Collections.Generic.List<IZ.Core.Api.Types.ZParameterDescriptor>(), typeof(IZ.Core.Api.IZResult<Veldetro.Core.Synths.InstrumentSynthSection[]>), new System.Collections.Generic.HashSet<string>{null, @"Seed", @"Me"},  null, false) {
        }
        /// <summary>
        /// Both context and args are ignored, and the result is returned as an object.
        /// </summary>
        public override object Invoke(IZ.Core.Contexts.IZContext context, object o, params object[] args) {
            return (o as Veldetro.Core.Synths.InstrumentSynthesizer??throw new System.NullReferenceException($"{o.GetType()} is not a InstrumentSynthesizer")).GetSections();
        }
    }
}
