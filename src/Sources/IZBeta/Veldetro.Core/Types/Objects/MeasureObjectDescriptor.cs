/*
 * Describes Measure to the IZ type map under the names Measure and MeasureInput by building one
 * descriptor per exposed member and loading each in the constructor. The Id property descriptor,
 * for example, reads and writes its Measure member through GetValue and SetValue, and GetMarks is
 * loaded as the single method.
 */
using IZ.Core;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Notations;
using Veldetro.Core.Songs.Scores.Signatures;
using Veldetro.Core.Sounds.Notes;
namespace Veldetro.Core.Types.Objects;
public class MeasureObjectDescriptor : ZObjectDescriptor{
/// <summary>
/// Every descriptor is built with the same typeMap passed to the base constructor, so the whole set
/// works against one type map.
/// </summary>
public MeasureObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap)
: base(typeMap,"Measure","MeasureInput",typeof(Measure),false,false,0)
{
// Thirty-six properties are loaded in this block, Id first and Context last; each descriptor class
// must offer a constructor that takes an IZTypeMap.
LoadProperty(new MeasureObjectDescriptor_Id_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_StaffId_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Staff_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_StaffScorePartId_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_StaffScorePart_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_PracticeScorePart_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_StaffScorePartScoreId_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_StaffScorePartScore_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_NoteBeatDuration_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Tempo_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_TimeSignature_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Marks_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_KeySignature_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_PlayableIndex_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_PlayableHeading_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_MeasureRange_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Popularity_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Difficulty_Property(typeMap));
// Names such as Id, BeatNumber, Clef and Context repeat those used for Mark, but these are
// separate MeasureObjectDescriptor_ classes loaded for Measure.
LoadProperty(new MeasureObjectDescriptor_BeatNumber_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_BeatDuration_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_BarStyleRight_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_BarStyleMiddle_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_BarStyleLeft_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_BarStyles_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Bars_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Clef_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Flags_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_FlagVal_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_ParentUuid_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_KeyId_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_ItemId_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Uuid_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_EventProperties_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_EventTags_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Log_Property(typeMap));
LoadProperty(new MeasureObjectDescriptor_Context_Property(typeMap));
// Methods go through LoadMethod rather than LoadProperty; GetMarks is the only one, added after
// every property.
LoadMethod(new MeasureObjectDescriptor_GetMarks_Method(typeMap));
}
}
