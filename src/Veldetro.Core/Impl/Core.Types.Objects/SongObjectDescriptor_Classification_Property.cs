/*
 * Maps the SongClassification held in Classification of a Song, settable and inherited.
 * SongClassification has its own object descriptor registered under that name.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor_Classification_Property : ZPropertyDescriptor
    {
        public SongObjectDescriptor_Classification_Property(IZTypeMap typeMap)
            : base(typeMap, "Classification", "classification", typeof(Veldetro.Core.Songs.SongClassification), default, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).Classification;

        /// <summary>
        /// Unlike the as-casts used for Score and Song, this explicit cast throws
        /// InvalidCastException when val is some other type, instead of storing null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).Classification = (Veldetro.Core.Songs.SongClassification)val;
        }

    }
}
