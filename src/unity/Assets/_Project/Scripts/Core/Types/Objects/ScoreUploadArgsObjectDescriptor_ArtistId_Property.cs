/*
 * Exposes the ArtistId string of a ScoreUploadArgs to the type map as a named property that can be
 * read and written through plain object references. The constructor gives the base descriptor the
 * member name, its camelCase form and the type string, and marks it settable. GetValue and
 * SetValue each cast the target first and throw on the wrong type.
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
    /// Property Descriptor for ScoreUploadArgs.ArtistId
    /// </summary>
    public class ScoreUploadArgsObjectDescriptor_ArtistId_Property : ZPropertyDescriptor
    {

        public ScoreUploadArgsObjectDescriptor_ArtistId_Property(IZTypeMap typeMap) : base(typeMap, "ArtistId", "artistId", typeof(string), null, new HashSet<string>(), null, true)
        {
            IsSettable = true;
        }

        public override object GetValue(object o)
        {
            // A null o also ends in NullReferenceException, because the throw expression itself
            // calls GetType on null.
            return (o as Veldetro.Core.Songs.Scores.ScoreUploadArgs ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreUploadArgs")).ArtistId;
        }

        /// <summary>
        /// The direct string cast lets null through but throws InvalidCastException for any
        /// non-string value.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.ScoreUploadArgs ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreUploadArgs")).ArtistId = (string)val;
        }


    }
}
