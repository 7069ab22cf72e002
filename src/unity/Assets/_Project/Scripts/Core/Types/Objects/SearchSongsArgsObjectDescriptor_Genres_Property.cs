/*
 * Lets the type map get and set SearchSongsArgs.Genres, a List of MusicGenre, through object-typed
 * calls. The constructor supplies the names "Genres" and "genres" and marks the property settable.
 * Each accessor casts the target to SearchSongsArgs and throws NullReferenceException if that
 * fails.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Observability.Logging;
using MessagePack;
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Property Descriptor for SearchSongsArgs.Genres
    /// </summary>
    public class SearchSongsArgsObjectDescriptor_Genres_Property : ZPropertyDescriptor
    {

        public SearchSongsArgsObjectDescriptor_Genres_Property(IZTypeMap typeMap) : base(typeMap, "Genres", "genres", typeof(List<Veldetro.Core.Sounds.MusicGenre>), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Args.SearchSongsArgs ?? throw new NullReferenceException($"{o.GetType()} is not a SearchSongsArgs")).Genres;
        }

        /// <summary>
        /// A value that is not exactly a List&lt;MusicGenre&gt; becomes null through the as cast,
        /// so the property is cleared rather than rejected.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Args.SearchSongsArgs ?? throw new NullReferenceException($"{o.GetType()} is not a SearchSongsArgs")).Genres = (val as List<Veldetro.Core.Sounds.MusicGenre>);
        }


    }
}
