/*
 * Describes the ExtraMark member of PlayedNote, typed GradedMark, as a read-only property.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PlayedNoteObjectDescriptor_ExtraMark_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The descriptor is flagged as ignored for both input and output and is not settable. Like
        /// ExtraMarkId, it passes true as the final base argument.
        /// </summary>
        public PlayedNoteObjectDescriptor_ExtraMark_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ExtraMark", "extraMark", typeof(Veldetro.Core.Grading.Graded.GradedMark), default, new System.Collections.Generic.HashSet<string>(), default, true) { IsInputIgnored = true; IsOutputIgnored = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).ExtraMark;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
