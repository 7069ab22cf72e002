/*
 * Builds the object descriptor for InstrumentSynthFile by registering one property descriptor per
 * member in a fixed order. Each property descriptor gets the same type map and maps a name to a
 * getter, and for some members a setter, that casts a plain object to InstrumentSynthFile. The
 * descriptor itself is registered under the name InstrumentSynthFile, with
 * InstrumentSynthFileInput as its input name.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthFileObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        /// <summary>
        /// All 22 LoadProperty calls run inside the constructor, so they have all completed once
        /// construction returns.
        /// </summary>
        public InstrumentSynthFileObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstrumentSynthFile", "InstrumentSynthFileInput", typeof(Veldetro.Core.Synths.InstrumentSynthFile), false, false, (byte)0) {
            // Each call builds a new descriptor from the same typeMap, so a new member needs its
            // own descriptor class and its own call here.
            LoadProperty(new InstrumentSynthFileObjectDescriptor_PackageName_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_InstrumentCategory_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_Name_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_FileName_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_Extension_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_MidiPreset_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_Bank_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_Preset_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_KeyMin_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_KeyMax_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_VelocityMin_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_VelocityMax_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_WebId_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_RelativePath_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_Uuid_Property(typeMap));
            // EventProperties, EventTags, Log and Context, loaded last, all have descriptors
            // flagged input-ignored and output-ignored.
            LoadProperty(new InstrumentSynthFileObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new InstrumentSynthFileObjectDescriptor_Context_Property(typeMap));
        }
    }
}
