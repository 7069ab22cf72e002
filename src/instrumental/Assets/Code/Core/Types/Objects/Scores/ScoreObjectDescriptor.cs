/*
 * Builds the type-map entry for Score. The base constructor receives the owning type map, the
 * names "Score" and "ScoreInput", the Score type, two false flags and a zero byte. The body then
 * registers one property descriptor per exposed member, followed by four method descriptors. Every
 * descriptor is constructed with the same typeMap, so all of them belong to the map that owns this
 * descriptor. All registration happens inside the constructor, so the descriptor is fully
 * populated once construction returns.
 */
using System.Net.Mime;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Auth;

using IZ.Core.Data.Attributes;
using Veldetro.Core.Files;

using Veldetro.Core.Skills;
using Veldetro.Core.Skills.Levels;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.SongCredits;
using Veldetro.Core.Users.Songs;
using Veldetro.Core.WebPages;


namespace Veldetro.Core.Types.Objects
{
    /// <summary>
    ///  Descriptor for object Veldetro.Core.Songs.Scores.Score.
    /// </summary>
    public class ScoreObjectDescriptor : ZObjectDescriptor
    {

#region Constructors

        /// <summary>
        ///  Creates a new ScoreObjectDescriptor.
        /// </summary>
        /// <param name="typeMap">The type map that contains this descriptor.</param>
        public ScoreObjectDescriptor(IZTypeMap typeMap)
        : base(
        			typeMap, 
        			"Score", 
        			"ScoreInput", 
        			typeof(Score), 
        			false, 
        			false, 
        			(byte)0x00
        )
        {
            // The BeatDuration, PageId and SetLists descriptors read a value by casting the target
            // to Score, and throw NullReferenceException naming the actual type when the cast
            // fails, so they should only be applied to Score instances.
            LoadProperty( new ScoreObjectDescriptor_Slug_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_ArtistSlug_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Subtitle_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_MovementNumber_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_SkillLevel_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Popularity_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Difficulty_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_PrimaryArtist_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Credits_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Page_Property(typeMap));
            // PageId is a settable string property with a null default and the single tag "Full".
            // Its setter casts directly to string, so null is accepted but a non-string value
            // throws InvalidCastException.
            LoadProperty( new ScoreObjectDescriptor_PageId_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Song_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_SongId_Property(typeMap));
            // BeatDuration is typed long with a default of 0 and is flagged as ignored for both
            // input and output. Its descriptor overrides only GetValue.
            LoadProperty( new ScoreObjectDescriptor_BeatDuration_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Parts_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_SourceId_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Source_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_File_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_FileId_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_LatestVersion_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_LatestVersionId_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_CreatedAt_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_UpdatedAt_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_GeneratedAt_Property(typeMap));
            // SetLists is settable, but its setter uses an as-cast, so a value that is not a
            // List<UserSetList> is stored as null instead of raising an error.
            LoadProperty( new ScoreObjectDescriptor_SetLists_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Title_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_About_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_License_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Genres_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_GenreVal_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Classification_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_User_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_UserId_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_CoverImageFileId_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_CoverImageFile_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_CoverImagePath_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_DeletedAt_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Id_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Log_Property(typeMap));
            LoadProperty( new ScoreObjectDescriptor_Context_Property(typeMap));
            // Method descriptors are registered after all properties. GetCredits, GetPage,
            // GetParts and GetCoverImageFile each share a name stem with a property loaded above:
            // Credits, Page, Parts and CoverImageFile.
            LoadMethod(new ScoreObjectDescriptor_GetCredits_Method(typeMap));
            LoadMethod(new ScoreObjectDescriptor_GetPage_Method(typeMap));
            LoadMethod(new ScoreObjectDescriptor_GetParts_Method(typeMap));
            LoadMethod(new ScoreObjectDescriptor_GetCoverImageFile_Method(typeMap));

        }

#endregion // Constructors

    }


}
