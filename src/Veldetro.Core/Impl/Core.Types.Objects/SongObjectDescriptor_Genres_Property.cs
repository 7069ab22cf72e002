/*
 * Maps the MusicGenre held in Genres of a Song. It is settable and inherited but flagged
 * input-ignored and output-ignored, whereas GenreVal carries no such flags.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor_Genres_Property : ZPropertyDescriptor
    {
        public SongObjectDescriptor_Genres_Property(IZTypeMap typeMap)
            : base(typeMap, "Genres", "genres", typeof(Veldetro.Core.Sounds.MusicGenre), default, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).Genres;

        /// <summary>
        /// The explicit cast to MusicGenre throws when val is not compatible, rather than storing a
        /// default. A non-Song o throws NullReferenceException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).Genres = (Veldetro.Core.Sounds.MusicGenre)val;
        }

    }
}
