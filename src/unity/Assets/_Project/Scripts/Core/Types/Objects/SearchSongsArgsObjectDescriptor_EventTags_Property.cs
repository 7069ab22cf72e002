/*
 * Exposes SearchSongsArgs.EventTags, a string-to-object dictionary, as a read-only descriptor.
 * GetValue is overridden but SetValue is not, and IsSettable is left unset.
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
    /// Property Descriptor for SearchSongsArgs.EventTags
    /// </summary>
    public class SearchSongsArgsObjectDescriptor_EventTags_Property : ZPropertyDescriptor
    {

        /// <summary>
        /// It is flagged as ignored on input and output and as inherited, the same flags the
        /// Context descriptor of ScoreUploadArgs sets apart from IsSettable.
        /// </summary>
        public SearchSongsArgsObjectDescriptor_EventTags_Property(IZTypeMap typeMap) : base(typeMap, "EventTags", "eventTags", typeof(Dictionary<string, object>), null, new HashSet<string>(), null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }

        /// <summary>
        /// Throws NullReferenceException for a null target or one that is not a SearchSongsArgs.
        /// </summary>
        public override object GetValue(object o)
        {
            return (o as Veldetro.Core.Songs.Args.SearchSongsArgs ?? throw new NullReferenceException($"{o.GetType()} is not a SearchSongsArgs")).EventTags;
        }



    }
}
