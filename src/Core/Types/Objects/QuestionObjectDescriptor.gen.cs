/*
 * Builds the object descriptor for Question. The base constructor registers the type under
 * Question and QuestionInput, and the constructor then loads fourteen property descriptors and one
 * method descriptor, all built with the same typeMap.
 */
namespace Veldetro.Core.Types.Objects
{
    public class QuestionObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
    {
        public QuestionObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Question", "QuestionInput", typeof(Veldetro.Core.Lessons.Question)) {
            LoadProperty(new QuestionObjectDescriptor_Heading_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_Body_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_CorrectAnswerId_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_Answers_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_QuizId_Property(typeMap));
            // QuizId and Quiz are loaded as separate properties, the same pairing of an id and a
            // reference that QuestionAnswer uses for QuestionId and Question.
            LoadProperty(new QuestionObjectDescriptor_Quiz_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_Id_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_KeyId_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_ItemId_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_Uuid_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_EventProperties_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_EventTags_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_Log_Property(typeMap));
            LoadProperty(new QuestionObjectDescriptor_Context_Property(typeMap));
            // This is the only LoadMethod call among these descriptors; it adds GetAnswers after
            // every property has been loaded.
            LoadMethod(new QuestionObjectDescriptor_GetAnswers_Method(typeMap));
        }
    } //ZObjectDescriptor
} //Veldetro.Core.Types.Objects
