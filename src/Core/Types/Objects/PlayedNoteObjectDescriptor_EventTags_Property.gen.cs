/*
 * Describes the EventTags dictionary of a PlayedNote as a read-only property: GetValue is
 * overridden and SetValue is not.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PlayedNoteObjectDescriptor_EventTags_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PlayedNoteObjectDescriptor_EventTags_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(System.Collections.Generic.Dictionary<string, object>), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }

        /// <summary>
        /// A null o still ends in a NullReferenceException, because o.GetType() runs while the
        /// message is being built.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).EventTags;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
