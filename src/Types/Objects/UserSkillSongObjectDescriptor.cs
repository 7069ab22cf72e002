/*
 * Builds the descriptor for UserSkillSong, named "UserSkillSong" for output and
 * "UserSkillSongInput" for input. It registers thirty property descriptors and one method
 * descriptor, GetHistories. Each member descriptor is its own class taking the shared typeMap, and
 * each casts the instance it receives to UserSkillSong before touching it. Member flags differ by
 * class. PlayableType is read-only, observable and hidden from input and output. ScorePart is
 * settable but hidden from output. PlayableIndex is settable with 0 as its default.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;

using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Grading.PracticePlanning;
using Veldetro.Core.Skills;
using Veldetro.Core.Skills.Levels;

namespace Veldetro.Core.Types.Objects
{
	public class UserSkillSongObjectDescriptor: ZObjectDescriptor
	{
		public UserSkillSongObjectDescriptor(
				IZTypeMap typeMap):
				base(
				typeMap,
				"UserSkillSong",
				"UserSkillSongInput",
				typeof( UserSkillSong ),
				false, false, 0)
		{
			// Properties are registered in the order listed, before the single method. Ids such as
			// ScorePartId, SkillId and UserId sit alongside the objects ScorePart, Skill and User,
			// and each has its own descriptor class.
			LoadProperty( new UserSkillSongObjectDescriptor_PlayableIndex_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_ScorePartId_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_ScorePart_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_PlayableType_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_ScorePartScoreId_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_ScorePartScore_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Histories_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Measures_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Segments_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Segment_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_SkillId_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_UserId_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_User_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_InstrumentType_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_SkillName_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Skill_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_SkillMax_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_PracticeWeight_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Score_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Points_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_PlayCount_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_HoursPlayed_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_LastPlayedAt_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_CreatedAt_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_DecayedAt_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Uuid_Property(typeMap) );
			// Uuid, EventProperties, EventTags, Log and Context close the list here as they do in
			// the UserSkillSet descriptor, which loads descriptor classes with the same member
			// names.
			LoadProperty( new UserSkillSongObjectDescriptor_EventProperties_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_EventTags_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Log_Property(typeMap) );
			LoadProperty( new UserSkillSongObjectDescriptor_Context_Property(typeMap) );
			LoadMethod( new UserSkillSongObjectDescriptor_GetHistories_Method(typeMap) );
		}
	}
}
