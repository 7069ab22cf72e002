/*
 * Describes the EventProperties dictionary of PracticeBeginArgs as a read-only, inherited property
 * that is ignored on input and output.
 */
namespace Veldetro.Core.Types.Objects
{
    public class PracticeBeginArgsObjectDescriptor_EventProperties_Property : IZ.Core.Api.Types.ZPropertyDescriptor
    {
        public PracticeBeginArgsObjectDescriptor_EventProperties_Property(IZ.Core.Api.IZTypeMap typeMap) : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), default, new System.Collections.Generic.HashSet<string>(), default, false) { IsInputIgnored = true; IsOutputIgnored = true; IsInherited = true; }

        /// <summary>
        /// Only reading is supported: there is no SetValue override, which matches the missing
        /// IsSettable flag. A null o fails inside o.GetType().
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Grading.PracticeBeginArgs ?? throw new System.NullReferenceException($"{o.GetType()} is not a PracticeBeginArgs")).EventProperties;
    } //ZPropertyDescriptor
} //Veldetro.Core.Types.Objects
