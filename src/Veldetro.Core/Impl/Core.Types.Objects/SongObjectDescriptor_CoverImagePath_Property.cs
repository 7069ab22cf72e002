/*
 * Exposes the string CoverImagePath of a Song for reading only. It is flagged input-ignored,
 * output-ignored and inherited, and no SetValue is overridden.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor_CoverImagePath_Property : ZPropertyDescriptor
    {
        public SongObjectDescriptor_CoverImagePath_Property(IZTypeMap typeMap)
            : base(typeMap, "CoverImagePath", "coverImagePath", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// A null or non-Song o throws NullReferenceException before the getter runs.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).CoverImagePath;

    }
}
