/*
 * Builds the object descriptor for QuestionAnswer. It registers the type under QuestionAnswer and
 * QuestionAnswerInput, then loads eleven property descriptors, each built with the same typeMap.
 */
namespace Veldetro.Core.Types.Objects
{
    public class QuestionAnswerObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        /// <summary>
        /// No LoadMethod call appears, unlike QuestionObjectDescriptor, so only properties are
        /// described.
        /// </summary>
        public QuestionAnswerObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "QuestionAnswer", "QuestionAnswerInput", typeof(Veldetro.Core.Lessons.QuestionAnswer)) {
            LoadProperty(new QuestionAnswerObjectDescriptor_Text_Property(typeMap));
            LoadProperty(new QuestionAnswerObjectDescriptor_QuestionId_Property(typeMap));
            // QuestionId and the Question object are loaded as separate properties. Both are
            // settable, and each SetValue writes only its own member.
            LoadProperty(new QuestionAnswerObjectDescriptor_Question_Property(typeMap));
            LoadProperty(new QuestionAnswerObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new QuestionAnswerObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new QuestionAnswerObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new QuestionAnswerObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new QuestionAnswerObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new QuestionAnswerObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new QuestionAnswerObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new QuestionAnswerObjectDescriptor_Context_Property(typeMap));

        }
    } //ZObjectDescriptor
} //Veldetro.Core.Types.Objects
