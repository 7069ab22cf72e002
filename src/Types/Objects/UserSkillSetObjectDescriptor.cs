/*
 * Builds the descriptor for UserSkillSet with the output name "UserSkillSet" and the input name
 * "UserSkillSetInput". It then registers twelve property descriptors and three method descriptors,
 * each built with the same typeMap passed in. The per-member classes do the actual reading,
 * writing and invoking, each by casting the object it is handed to UserSkillSet.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;

using Veldetro.Core.Songs;
using Veldetro.Core.Skills.Levels;

namespace Veldetro.Core.Types.Objects
{
	public class UserSkillSetObjectDescriptor: ZObjectDescriptor
	{
		public UserSkillSetObjectDescriptor(
				IZTypeMap typeMap):
				base(
				typeMap,
				"UserSkillSet",
				"UserSkillSetInput",
				typeof( UserSkillSet ),
				false, false, 0)
		{
			// Each member class is created once here, and a member class not listed here is not
			// loaded by this constructor.
			LoadProperty( new UserSkillSetObjectDescriptor_UserId_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_Instrument_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_InstrumentSkill_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_Songs_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_Playables_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_Chords_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_Keys_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_Uuid_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_EventProperties_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_EventTags_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_Log_Property(typeMap) );
			LoadProperty( new UserSkillSetObjectDescriptor_Context_Property(typeMap) );
			LoadMethod( new UserSkillSetObjectDescriptor_GetInstrumentSkill_Method(typeMap) );
			LoadMethod( new UserSkillSetObjectDescriptor_GetKeys_Method(typeMap) );
			LoadMethod( new UserSkillSetObjectDescriptor_GetSongs_Method(typeMap) );
		}
	}
}
