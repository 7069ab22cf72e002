/*
 * Builds the descriptor for Staff by passing the base the name "Staff", the input name
 * "StaffInput", the Staff type and its flags. It then loads one descriptor per exposed member,
 * each built with the same typeMap the Staff descriptor received. Twenty-one property descriptors
 * are loaded, covering measures, tempos, events and notes, ids and score part links, and the log
 * and context. A single method descriptor follows them.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Files;

namespace Veldetro.Core.Types.Objects
{
	public class StaffObjectDescriptor : ZObjectDescriptor
	{	
	
		public StaffObjectDescriptor(IZTypeMap typeMap)
			: base(
				typeMap,
				"Staff",
				"StaffInput",
				typeof(Staff),
				false,
				false, 0)
		{
			LoadProperty(new StaffObjectDescriptor_Measures_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_Tempos_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_Events_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_Notes_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_Bracket_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_OctaveAverage_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_BeatDuration_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_BeatNumber_Property(typeMap));
			// Id-style and object-style members come in pairs, for example ScorePartId beside
			// ScorePart and ScorePartScoreId beside ScorePartScore.
			LoadProperty(new StaffObjectDescriptor_Id_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_ScorePartId_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_ScorePart_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_ScorePartScoreId_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_ScorePartScore_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_ParentUuid_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_KeyId_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_ItemId_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_Uuid_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_EventProperties_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_EventTags_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_Log_Property(typeMap));
			LoadProperty(new StaffObjectDescriptor_Context_Property(typeMap));
		
			// GetMeasures is the only method descriptor loaded, and it is added after all the
			// properties.
			LoadMethod(new StaffObjectDescriptor_GetMeasures_Method(typeMap));
		}
	}
}
