/*
 * Describes QuestionAnswer.Text as a settable string property that is read and written through the
 * overrides below.
 */
namespace Veldetro.Core.Types.Objects
{
    public class QuestionAnswerObjectDescriptor_Text_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public QuestionAnswerObjectDescriptor_Text_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Text", "text", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsSettable = true; }

        public override object GetValue(object o) => (o as Veldetro.Core.Lessons.QuestionAnswer ?? throw new System.NullReferenceException($"{o.GetType()} is not a QuestionAnswer")).Text;
        /// <summary>
        /// A non-string val throws InvalidCastException, while null is accepted and stored. A
        /// non-QuestionAnswer o throws NullReferenceException naming its type.
        /// </summary>
        public override void SetValue(object o, object val) => (o as Veldetro.Core.Lessons.QuestionAnswer ?? throw new System.NullReferenceException($"{o.GetType()} is not a QuestionAnswer")).Text = (string)val;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
