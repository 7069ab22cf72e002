/*
 * Describes the GradedStaff type to the type map. The base constructor receives the type name
 * "GradedStaff", the input name "GradedStaffInput" and the runtime type, and then the constructor
 * registers one property descriptor for each exposed member through LoadProperty. All 29
 * descriptors are built with the same type map that this descriptor receives, and they are loaded
 * in the sequence written. Together they cover grading state, score metrics, identifiers, event
 * data, options, logging and context. Each descriptor carries its own type, default and flags, so
 * this class only assembles them.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;

namespace Veldetro.Core.Types.Objects {
    public class GradedStaffObjectDescriptor : ZObjectDescriptor {
        public GradedStaffObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "GradedStaff", "GradedStaffInput", typeof(Veldetro.Core.Grading.Graded.GradedStaff), false, false, (byte)0) {
            // Each property descriptor receives the same typeMap instance that was passed to this
            // object descriptor.
            LoadProperty(new GradedStaffObjectDescriptor_StaffIndex_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_AttemptId_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Attempt_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_ExpectedStaff_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_GradedMeasures_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_PlayedNotes_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_PendingMeasure_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_IsComplete_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_GradedChildren_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Points_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Score_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Accuracy_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Timing_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Dynamics_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_TimingAttack_Property(typeMap));
            // A GradedStaff member gets a descriptor from this constructor only if it has a
            // descriptor class and a matching LoadProperty call in this list.
            LoadProperty(new GradedStaffObjectDescriptor_TimingRelease_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_NotesHit_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_NoteCount_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_NotesExtra_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_NotesMissed_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Options_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new GradedStaffObjectDescriptor_Context_Property(typeMap));
        }
    }
}
