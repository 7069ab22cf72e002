/*
 * Maps the string About of a Song for reading and writing, settable and inherited. Like KeyId and
 * CoverImagePath, it passes true as the last base-constructor argument.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor_About_Property : ZPropertyDescriptor
    {
        public SongObjectDescriptor_About_Property(IZTypeMap typeMap)
            : base(typeMap, "About", "about", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, true)
        {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).About;

        /// <summary>
        /// (string)val passes null through unchanged and throws InvalidCastException for any
        /// non-string value, such as a boxed number.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).About = (string)val;
        }

    }
}
