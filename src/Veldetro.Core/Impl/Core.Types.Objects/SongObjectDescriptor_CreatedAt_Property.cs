/*
 * Maps the DateTime CreatedAt of a Song for reading and writing. Unlike Title and About,
 * IsInherited is not set.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor_CreatedAt_Property : ZPropertyDescriptor
    {
        public SongObjectDescriptor_CreatedAt_Property(IZTypeMap typeMap)
            : base(typeMap, "CreatedAt", "createdAt", typeof(System.DateTime), default, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsSettable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).CreatedAt;

        /// <summary>
        /// Unboxing to DateTime throws NullReferenceException for null and InvalidCastException for
        /// a string such as a formatted timestamp, so val must be a boxed DateTime.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).CreatedAt = (System.DateTime)val;
        }

    }
}
