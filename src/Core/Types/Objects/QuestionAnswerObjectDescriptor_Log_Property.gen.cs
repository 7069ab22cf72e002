/*
 * Describes the Log member of QuestionAnswer, typed IZLogger, as a read-only inherited property
 * that is ignored on input and output.
 */
namespace Veldetro.Core.Types.Objects
{
    public class QuestionAnswerObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public QuestionAnswerObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }

        /// <summary>
        /// It has the same shape as the PlayedNote and PracticeBeginArgs Log descriptors and
        /// differs only in the type it casts o to.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Lessons.QuestionAnswer ?? throw new System.NullReferenceException($"{o.GetType()} is not a QuestionAnswer")).Log;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
