/*
 * Describes QuestionAnswer.ItemId as a read-only, inherited string property that is ignored on
 * input and output.
 */
namespace Veldetro.Core.Types.Objects
{
    public class QuestionAnswerObjectDescriptor_ItemId_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public QuestionAnswerObjectDescriptor_ItemId_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "ItemId", "itemId", typeof(string), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }

        /// <summary>
        /// Because there is no SetValue override, ItemId cannot be written through this descriptor.
        /// An o of another type throws NullReferenceException.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Lessons.QuestionAnswer ?? throw new System.NullReferenceException($"{o.GetType()} is not a QuestionAnswer")).ItemId;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
