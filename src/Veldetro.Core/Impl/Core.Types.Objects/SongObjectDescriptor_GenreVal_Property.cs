/*
 * Maps the ulong GenreVal of a Song for reading and writing, settable and inherited. It sits
 * beside the Genres property, which carries a MusicGenre.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor_GenreVal_Property : ZPropertyDescriptor
    {
        public SongObjectDescriptor_GenreVal_Property(IZTypeMap typeMap)
            : base(typeMap, "GenreVal", "genreVal", typeof(ulong), 0, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).GenreVal;

        /// <summary>
        /// The ulong unboxing accepts only a boxed ulong: a boxed long 3 or int 3 throws
        /// InvalidCastException, and null throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).GenreVal = (ulong)val;
        }

    }
}
