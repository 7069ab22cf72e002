/*
 * Describes PlayedNote.Id as a settable, inherited string property that is read through GetValue
 * and written through SetValue.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PlayedNoteObjectDescriptor_Id_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// Unlike KeyId, Id is not ignored on input or output, and it passes false as the final
        /// base argument.
        /// </summary>
        public PlayedNoteObjectDescriptor_Id_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Id", "id", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsSettable = true; IsInherited = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).Id;
        /// <summary>
        /// The explicit string cast throws for a non-string val and stores a null val as null.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).Id = (string)val;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
