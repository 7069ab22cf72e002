/*
 * Exposes PracticeBeginArgs.Context to the type map as a settable, inherited property that is
 * ignored on input and output. It mirrors the PlayedNote Context descriptor but targets a
 * different type.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PracticeBeginArgsObjectDescriptor_Context_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PracticeBeginArgsObjectDescriptor_Context_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsInputIgnored = true; IsOutputIgnored = true; IsSettable = true; IsInherited = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Grading.PracticeBeginArgs ?? throw new System.NullReferenceException($"{o.GetType()} is not a PracticeBeginArgs")).Context;
        /// <summary>
        /// Anything that is not an IZContext, null included, is stored as null by the as-cast
        /// instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Grading.PracticeBeginArgs ?? throw new System.NullReferenceException($"{o.GetType()} is not a PracticeBeginArgs")).Context = val as IZ.Core.Contexts.IZContext;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
