/*
 * Describes PlayedNote.ExtraMarkId as a settable string property named ExtraMarkId, with
 * extraMarkId as its camel-case form.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PlayedNoteObjectDescriptor_ExtraMarkId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PlayedNoteObjectDescriptor_ExtraMarkId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ExtraMarkId", "extraMarkId", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, true) { IsSettable = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).ExtraMarkId;
        /// <summary>
        /// The explicit string cast lets null through but throws InvalidCastException for any
        /// non-string value, unlike the as-casts used for object-typed members.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).ExtraMarkId = (string)val;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
