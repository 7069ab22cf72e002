/*
 * Describes InstrumentSynthesizer to the IZ type map. The constructor passes the type map, the
 * names InstrumentSynthesizer and InstrumentSynthesizerInput and the CLR type to the
 * ZObjectDescriptor base. It then builds one descriptor per exposed member, giving each the same
 * type map. Fourteen of them go through LoadProperty, and GetSections is the single member added
 * through LoadMethod. The registrations all happen inside the constructor, so the member set is
 * complete once the object exists.
 */
namespace Veldetro.Core.Types.Objects {
    public class InstrumentSynthesizerObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor {
        /// <summary>
        /// The base call takes two names, the object name and a separate Input name.
        /// LessonChallengeObjectDescriptor uses the same pattern, with false, false and a zero in
        /// the trailing arguments.
        /// </summary>
        public InstrumentSynthesizerObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "InstrumentSynthesizer", "InstrumentSynthesizerInput", typeof(Veldetro.Core.Synths.InstrumentSynthesizer), false, false, (byte)0) {
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_Package_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_Name_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_InstrumentCategory_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_PublicOrder_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_UserId_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_User_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_Sections_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new InstrumentSynthesizerObjectDescriptor_Context_Property(typeMap));
            // The method descriptor is loaded after every property descriptor. It is the only
            // LoadMethod call in the constructor.
            LoadMethod(new InstrumentSynthesizerObjectDescriptor_GetSections_Method(typeMap));
        }
    }
}
