/*
 * Describes the GradedNote member of PlayedNote, typed GradedNote, as a read-only property; only
 * GetValue is overridden.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PlayedNoteObjectDescriptor_GradedNote_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PlayedNoteObjectDescriptor_GradedNote_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "GradedNote", "gradedNote", typeof(Veldetro.Core.Grading.Graded.GradedNote), default, new System.Collections.Generic.HashSet<string>(), default, true) { IsInputIgnored = true; IsOutputIgnored = true; }

        /// <summary>
        /// When o is some other type, this throws a NullReferenceException whose message gives the
        /// runtime type.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).GradedNote;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
