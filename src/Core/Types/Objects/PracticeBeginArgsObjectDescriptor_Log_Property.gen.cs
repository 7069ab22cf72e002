/*
 * Describes the Log member of PracticeBeginArgs, typed IZLogger, as a read-only inherited property
 * that is ignored on input and output.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PracticeBeginArgsObjectDescriptor_Log_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PracticeBeginArgsObjectDescriptor_Log_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "Log", "log", typeof(IZ.Core.Observability.Logging.IZLogger), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }

        /// <summary>
        /// Any o that is not a PracticeBeginArgs throws NullReferenceException, with its runtime
        /// type named in the message.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.PracticeBeginArgs ?? throw new System.NullReferenceException($"{o.GetType()} is not a PracticeBeginArgs")).Log;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
