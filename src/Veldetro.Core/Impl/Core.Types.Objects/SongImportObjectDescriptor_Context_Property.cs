/*
 * Maps the IZContext held in Context of a SongImport. It is settable and inherited, yet flagged to
 * be ignored on both input and output.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongImportObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public SongImportObjectDescriptor_Context_Property(IZTypeMap typeMap)
            : base(typeMap, "Context", "context", typeof(IZ.Core.Contexts.IZContext), default, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.SongImport ?? throw new System.NullReferenceException($"{o.GetType()} is not a SongImport")).Context;

        /// <summary>
        /// The as-cast turns any value that is not an IZContext into null, so SetValue clears
        /// Context instead of throwing. A bad o still throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.SongImport ?? throw new System.NullReferenceException($"{o.GetType()} is not a SongImport")).Context = val as IZ.Core.Contexts.IZContext;
        }

    }
}
