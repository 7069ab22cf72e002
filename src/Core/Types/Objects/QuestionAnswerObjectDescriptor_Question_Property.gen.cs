/*
 * Describes the Question reference held by a QuestionAnswer as a settable property typed Question,
 * read through GetValue and written through SetValue.
 */
namespace Veldetro.Core.Types.Objects
{
    public class QuestionAnswerObjectDescriptor_Question_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public QuestionAnswerObjectDescriptor_Question_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Question", "question", typeof(Veldetro.Core.Lessons.Question), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsSettable = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Lessons.QuestionAnswer ?? throw new System.NullReferenceException($"{o.GetType()} is not a QuestionAnswer")).Question;
        /// <summary>
        /// The as-cast stores null for any val that is not a Question. Passing the wrong object
        /// therefore clears the reference instead of throwing.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Lessons.QuestionAnswer ?? throw new System.NullReferenceException($"{o.GetType()} is not a QuestionAnswer")).Question = val as Veldetro.Core.Lessons.Question;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
