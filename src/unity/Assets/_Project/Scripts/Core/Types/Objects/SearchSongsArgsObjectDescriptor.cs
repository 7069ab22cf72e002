/*
 * Describes SearchSongsArgs to the type map. The constructor names it "SearchSongsArgs", with
 * "SearchSongsArgsInput" for input, then loads nine property descriptors. Four of them carry the
 * search criteria: query text and lists of instruments, genres and classifications. The other five
 * are the Uuid, event, log and context members that other argument types here also load.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Observability.Logging;
using MessagePack;
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    /// Object descriptor for SearchSongsArgs
    /// </summary>
    public class SearchSongsArgsObjectDescriptor : ZObjectDescriptor
    {
        public SearchSongsArgsObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "SearchSongsArgs", "SearchSongsArgsInput", typeof(Veldetro.Core.Songs.Args.SearchSongsArgs))
        {
            LoadProperty(new SearchSongsArgsObjectDescriptor_Query_Property(typeMap));
            LoadProperty(new SearchSongsArgsObjectDescriptor_Instruments_Property(typeMap));
            LoadProperty(new SearchSongsArgsObjectDescriptor_Genres_Property(typeMap));
            LoadProperty(new SearchSongsArgsObjectDescriptor_Classifications_Property(typeMap));
            // From here on the descriptors match those that ScoreVersion and SignUpArgs load after
            // their own fields.
            LoadProperty(new SearchSongsArgsObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new SearchSongsArgsObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new SearchSongsArgsObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new SearchSongsArgsObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new SearchSongsArgsObjectDescriptor_Context_Property(typeMap));


        }
    }
}
