/*
 * Builds the LyricSpan descriptor under the names "LyricSpan" and "LyricSpanInput". It registers
 * its 35 property descriptors with LoadProperty, all created from the type map given to the
 * constructor. Each descriptor class pairs a name and camel-case name with typed GetValue, and
 * also SetValue where the property is settable.
 */
using System;
using IZ.Core.Api.Types;
using Veldetro.Core.Songs.Scores.Spans;
namespace Veldetro.Core.Types.Objects
{
  public class LyricSpanObjectDescriptor:ZObjectDescriptor
  {
    public LyricSpanObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap):base(typeMap,"LyricSpan","LyricSpanInput",typeof(Veldetro.Core.Songs.Scores.Spans.LyricSpan),false,false,default(System.Byte))
    {
      LoadProperty(new LyricSpanObjectDescriptor_Section_Property(typeMap));
      // Elision is a nullable char, settable but ignored for output, and unlike BeatNumber,
      // SubType and Voice it is not marked inherited.
      LoadProperty(new LyricSpanObjectDescriptor_Elision_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_StaffId_Property(typeMap));
      // TypeName is get-only and ignored for both input and output.
      LoadProperty(new LyricSpanObjectDescriptor_TypeName_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Discriminator_Property(typeMap));
      // SubType is a uint with a boxed 0 default, settable and inherited.
      LoadProperty(new LyricSpanObjectDescriptor_SubType_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_StaffIds_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Staves_Property(typeMap));
      // BeatNumber is a long with a boxed 0 default, settable and inherited.
      LoadProperty(new LyricSpanObjectDescriptor_BeatNumber_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_BeatDuration_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Number_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Flags_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_FlagVal_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Text_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Color_Property(typeMap));
      // Voice is a nullable ushort whose setter turns values of the wrong type into null.
      LoadProperty(new LyricSpanObjectDescriptor_Voice_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Val1_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Val2_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_StartId_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_StopId_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_DisplayText_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_FontFace_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Id_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_ScorePartId_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_ScorePart_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_ScorePartScoreId_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_ScorePartScore_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_ParentUuid_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_KeyId_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_ItemId_Property(typeMap));
      // These last five registrations, Uuid through Context, match the last five of
      // LoginArgsObjectDescriptor.
      LoadProperty(new LyricSpanObjectDescriptor_Uuid_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_EventProperties_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_EventTags_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Log_Property(typeMap));
      LoadProperty(new LyricSpanObjectDescriptor_Context_Property(typeMap));
    }
  }
}
