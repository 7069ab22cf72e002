/*
 * Gives the type map read and write access to SearchSongsArgs.Classifications, a List of
 * SongClassification. The constructor sets the names and type and marks the property settable.
 * SetValue replaces the list reference on the target as a whole rather than editing its items.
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
    /// Property Descriptor for SearchSongsArgs.Classifications
    /// </summary>
    public class SearchSongsArgsObjectDescriptor_Classifications_Property : ZPropertyDescriptor
    {

        public SearchSongsArgsObjectDescriptor_Classifications_Property(IZTypeMap typeMap) : base(typeMap, "Classifications", "classifications", typeof(List<Veldetro.Core.Songs.SongClassification>), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Args.SearchSongsArgs ?? throw new NullReferenceException($"{o.GetType()} is not a SearchSongsArgs")).Classifications;
        }

        /// <summary>
        /// Because this uses as, a value that is not a List&lt;SongClassification&gt;, such as an
        /// array, clears the property to null instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Args.SearchSongsArgs ?? throw new NullReferenceException($"{o.GetType()} is not a SearchSongsArgs")).Classifications = (val as List<Veldetro.Core.Songs.SongClassification>);
        }


    }
}
