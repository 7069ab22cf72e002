/*
 * Builds the type-map description of ScoreVersion by registering one property descriptor per
 * exposed member. The constructor hands the base class the name "ScoreVersion" and the input name
 * "ScoreVersionInput". It then calls LoadProperty ten times, passing each new descriptor the same
 * type map it received.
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
    /// Object descriptor for ScoreVersion
    /// </summary>
    public class ScoreVersionObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// The second name carries an Input suffix, which keeps it distinct from the first for the
        /// same CLR type.
        /// </summary>
        public ScoreVersionObjectDescriptor(IZTypeMap typeMap) : base(typeMap, "ScoreVersion", "ScoreVersionInput", typeof(Veldetro.Core.Songs.Scores.ScoreVersion))
        {
            LoadProperty(new ScoreVersionObjectDescriptor_ScoreGroup_Property(typeMap));
            LoadProperty(new ScoreVersionObjectDescriptor_ScoreId_Property(typeMap));
            LoadProperty(new ScoreVersionObjectDescriptor_Score_Property(typeMap));
            LoadProperty(new ScoreVersionObjectDescriptor_VersionNumber_Property(typeMap));
            LoadProperty(new ScoreVersionObjectDescriptor_CreatedAt_Property(typeMap));
            // The last five loads are Uuid, EventProperties, EventTags, Log and Context, the same
            // trailing set that SearchSongsArgs and SignUpArgs load after their own fields.
            LoadProperty(new ScoreVersionObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new ScoreVersionObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new ScoreVersionObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new ScoreVersionObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new ScoreVersionObjectDescriptor_Context_Property(typeMap));


        }
    }
}
