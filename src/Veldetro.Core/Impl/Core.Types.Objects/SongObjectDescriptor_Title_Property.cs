/*
 * Maps the string Title of a Song for reading and writing, settable and inherited. It passes false
 * as the last base-constructor argument, where About passes true.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor_Title_Property : ZPropertyDescriptor
    {
        public SongObjectDescriptor_Title_Property(IZTypeMap typeMap)
            : base(typeMap, "Title", "title", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).Title;

        /// <summary>
        /// A null val is stored as a null Title, while a non-string val throws
        /// InvalidCastException.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).Title = (string)val;
        }

    }
}
