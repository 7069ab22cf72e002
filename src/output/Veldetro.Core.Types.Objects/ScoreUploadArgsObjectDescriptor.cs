/*
 * Describes ScoreUploadArgs to the IZ type map, passing ScoreUploadArgs and ScoreUploadArgsInput
 * as its two names along with the CLR type and false, false and 0. The constructor then fills the
 * descriptor with ten property descriptors, one per ScoreUploadArgs member, so the descriptor is
 * fully populated once construction returns.
 */
using Veldetro.Core.Songs.Scores;
using IZ.Core.Data.Attributes;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;

namespace Veldetro.Core.Types.Objects
{
    public class ScoreUploadArgsObjectDescriptor : ZObjectDescriptor
    {
    
        public ScoreUploadArgsObjectDescriptor(IZTypeMap typeMap)
        : base(
            typeMap,
            "ScoreUploadArgs",
            "ScoreUploadArgsInput",
            typeof(global::Veldetro.Core.Songs.Scores.ScoreUploadArgs),
            false,
            false,
            0)
        {
            // Each property descriptor is built with the same typeMap this descriptor received.
            // Each is handed to LoadProperty in the order listed, starting with SongId and ending
            // with Context.
            LoadProperty(new ScoreUploadArgsObjectDescriptor_SongId_Property(typeMap));
            LoadProperty(new ScoreUploadArgsObjectDescriptor_ScoreId_Property(typeMap));
            LoadProperty(new ScoreUploadArgsObjectDescriptor_Title_Property(typeMap));
            LoadProperty(new ScoreUploadArgsObjectDescriptor_ArtistId_Property(typeMap));
            LoadProperty(new ScoreUploadArgsObjectDescriptor_License_Property(typeMap));
            LoadProperty(new ScoreUploadArgsObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new ScoreUploadArgsObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new ScoreUploadArgsObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new ScoreUploadArgsObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new ScoreUploadArgsObjectDescriptor_Context_Property(typeMap));
        }
    }
}
