/*
 * Describes GradedMeasure to the type map. The base descriptor receives the type's name, the input
 * name "GradedMeasureInput" and the CLR type. The constructor then registers one property
 * descriptor for each exposed member. Every property descriptor takes the same IZTypeMap and
 * reaches its member by casting the object it is given to GradedMeasure, throwing
 * NullReferenceException for any other type. Some entries override both GetValue and SetValue,
 * while others override GetValue alone and are flagged to be ignored for input and output.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using Veldetro.Core.Grading.Graded;
using Veldetro.Core.Grading.Gradings;
using Veldetro.Core.Recording;
using Veldetro.Core.Songs.Scores;

namespace Veldetro.Core.Types.Objects
{
    public class GradedMeasureObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// nameof(GradedMeasure) yields "GradedMeasure", so renaming the class also renames the
        /// registered type. The two false flags are passed to ZObjectDescriptor unchanged.
        /// </summary>
        public GradedMeasureObjectDescriptor( IZTypeMap typeMap ) : base( typeMap, nameof( GradedMeasure ), "GradedMeasureInput", typeof( GradedMeasure ), false, false )
        {
            // Properties are registered in the order written here. Exposing another GradedMeasure
            // member needs its own ZPropertyDescriptor subclass plus a LoadProperty call here with
            // the same typeMap.
            LoadProperty( new GradedMeasureObjectDescriptor_MeasureIndex_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_StaffId_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Staff_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_ExpectedMeasure_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_GradedMarks_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_PendingMark_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_IsComplete_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_PlayedNotes_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_GradedChildren_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Points_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Score_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Accuracy_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Timing_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Dynamics_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_TimingAttack_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_TimingRelease_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_NotesHit_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_NoteCount_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_NotesExtra_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_NotesMissed_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Options_Property( typeMap ) );
            // The identity, event, Log and Context entries follow the measure-specific ones, and
            // each is built from the same typeMap.
            LoadProperty( new GradedMeasureObjectDescriptor_Id_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_KeyId_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_ItemId_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Uuid_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_EventProperties_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_EventTags_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Log_Property( typeMap ) );
            LoadProperty( new GradedMeasureObjectDescriptor_Context_Property( typeMap ) );
        }
    }
}
