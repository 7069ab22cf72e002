/*
 * Exposes the string Uuid of a SongImport for reading only, flagged input-ignored, output-ignored
 * and inherited.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongImportObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
        public SongImportObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
            : base(typeMap, "Uuid", "uuid", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// Throws NullReferenceException both when o is null, through o.GetType(), and when o is
        /// not a SongImport.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.SongImport ?? throw new System.NullReferenceException($"{o.GetType()} is not a SongImport")).Uuid;

    }
}
