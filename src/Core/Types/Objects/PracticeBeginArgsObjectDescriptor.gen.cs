/*
 * Builds the object descriptor for PracticeBeginArgs. The base constructor registers the type
 * under the name PracticeBeginArgs and a second name, PracticeBeginArgsInput. The constructor then
 * loads eight property descriptors.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PracticeBeginArgsObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        public PracticeBeginArgsObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "PracticeBeginArgs", "PracticeBeginArgsInput", typeof(Veldetro.Core.Grading.PracticeBeginArgs)) {
            // Every property descriptor receives the same typeMap as the object descriptor.
            // Exposing another member means writing its descriptor class and adding a LoadProperty
            // call here.
            LoadProperty(new PracticeBeginArgsObjectDescriptor_InstrumentType_Property(typeMap));
            LoadProperty(new PracticeBeginArgsObjectDescriptor_InstrumentId_Property(typeMap));
            LoadProperty(new PracticeBeginArgsObjectDescriptor_PracticePlanId_Property(typeMap));
            LoadProperty(new PracticeBeginArgsObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new PracticeBeginArgsObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new PracticeBeginArgsObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new PracticeBeginArgsObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new PracticeBeginArgsObjectDescriptor_Context_Property(typeMap));

        }
    } //ZObjectDescriptor
} //Veldetro.Core.Types.Objects
