/*
 * Describes the Log member of PlayedNote, typed IZLogger, as a read-only property that is ignored
 * on input and output.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PlayedNoteObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PlayedNoteObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }

        /// <summary>
        /// A non-PlayedNote o throws NullReferenceException naming its runtime type.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Recording.PlayedNote ?? throw new System.NullReferenceException($"{o.GetType()} is not a PlayedNote")).Log;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
