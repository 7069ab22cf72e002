/*
 * Describes PlayedNote.KeyId as a read-only string property.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PlayedNoteObjectDescriptor_KeyId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// The descriptor is ignored on input and output and is inherited. It has no IsSettable
        /// flag, which matches the absence of a SetValue override.
        /// </summary>
        public PlayedNoteObjectDescriptor_KeyId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "KeyId", "keyId", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, true) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).KeyId;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
