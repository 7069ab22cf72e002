/*
 * Describes QuestionAnswer.QuestionId as a settable string property that is neither inherited nor
 * ignored on input or output.
 */
namespace Veldetro.Core.Types.Objects
{
    public class QuestionAnswerObjectDescriptor_QuestionId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        /// <summary>
        /// It carries false as the final base argument, whereas PracticePlanId passes true.
        /// </summary>
        public QuestionAnswerObjectDescriptor_QuestionId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "QuestionId", "questionId", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsSettable = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Lessons.QuestionAnswer ?? throw new System.NullReferenceException($"{o.GetType()} is not a QuestionAnswer")).QuestionId;
        /// <summary>
        /// The explicit string cast throws InvalidCastException for a non-string val and stores a
        /// null val as null.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Lessons.QuestionAnswer ?? throw new System.NullReferenceException($"{o.GetType()} is not a QuestionAnswer")).QuestionId = (string)val;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
