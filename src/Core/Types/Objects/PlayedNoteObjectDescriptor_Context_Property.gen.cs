/*
 * Exposes the Context member of PlayedNote to the type map as a property descriptor, which reads
 * it through GetValue and writes it through SetValue.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PlayedNoteObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PlayedNoteObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsInputIgnored = true; IsOutputIgnored = true; IsSettable = true; IsInherited = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).Context;
        /// <summary>
        /// The as-cast turns any value that is not an IZContext into null instead of throwing, so
        /// passing an unrelated object clears Context.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).Context = val as IZ.Core.Contexts.IZContext;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
