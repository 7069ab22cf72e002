/*
 * Maps the TuneUser held in User of a Song for reading and writing, settable and inherited,
 * passing true as the last base-constructor argument.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor_User_Property : ZPropertyDescriptor
    {
        public SongObjectDescriptor_User_Property(IZTypeMap typeMap)
            : base(typeMap, "User", "user", typeof(Veldetro.Core.Users.TuneUser), default, new System.Collections.Generic.HashSet<string>(), default, true)
        {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).User;

        /// <summary>
        /// The as-cast stores null for any value that is not a TuneUser, so a wrong type clears
        /// User instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Song ?? throw new System.NullReferenceException($"{o.GetType()} is not a Song")).User = val as Veldetro.Core.Users.TuneUser;
        }

    }
}
