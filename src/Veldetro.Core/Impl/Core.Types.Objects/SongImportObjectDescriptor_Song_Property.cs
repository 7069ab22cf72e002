/*
 * Maps the Song held by a SongImport for reading and writing. Like the SongImport Scores
 * descriptor, it passes a set holding one null entry and leaves IsInherited unset.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongImportObjectDescriptor_Song_Property : ZPropertyDescriptor
    {
        public SongImportObjectDescriptor_Song_Property(IZTypeMap typeMap)
            : base(typeMap, "Song", "song", typeof(Veldetro.Core.Songs.Song), default, new System.Collections.Generic.HashSet<string>(){null}, default, false)
        {
            IsSettable = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.SongImport ?? throw new System.NullReferenceException($"{o.GetType()} is not a SongImport")).Song;

        /// <summary>
        /// Any value that is not a Song, including null, leaves Song set to null.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.SongImport ?? throw new System.NullReferenceException($"{o.GetType()} is not a SongImport")).Song = val as Veldetro.Core.Songs.Song;
        }

    }
}
