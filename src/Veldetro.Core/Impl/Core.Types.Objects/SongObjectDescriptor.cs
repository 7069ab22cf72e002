/*
 * Builds the descriptor for the Song type, whose second name argument is "SongInput". It
 * constructs twenty-two property descriptors and two method descriptors on the same typeMap and
 * hands each to LoadProperty or LoadMethod. Each property descriptor pairs a Song member with
 * GetValue and, where settable, SetValue; for instance, the Title descriptor reads and writes
 * Title on a Song.
 */
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects
{
    
    public class SongObjectDescriptor : ZObjectDescriptor
    {
        public SongObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Song", "SongInput", typeof(Veldetro.Core.Songs.Song), false, false, 0)
        {
            LoadProperty(new SongObjectDescriptor_CoverImagePath_Property(typeMap));
            // The Scores descriptor names Song as its child property and sets cascade delete
            // behaviour for the listed scores.
            LoadProperty(new SongObjectDescriptor_Scores_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_Title_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_About_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_License_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_Genres_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_GenreVal_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_Classification_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_User_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_UserId_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_CoverImageFileId_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_CoverImageFile_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_DeletedAt_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new SongObjectDescriptor_Context_Property(typeMap));
            // Two method descriptors follow the properties and are registered through LoadMethod
            // rather than LoadProperty.
            LoadMethod(new SongObjectDescriptor_GetScores_Method(typeMap));
            LoadMethod(new SongObjectDescriptor_GetCoverImageFile_Method(typeMap));
        }
    }
}
