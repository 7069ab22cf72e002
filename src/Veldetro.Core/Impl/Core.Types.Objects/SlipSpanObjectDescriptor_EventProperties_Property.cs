/*
 * Exposes the EventProperties dictionary of a SlipSpan through the shared property descriptor
 * base. It is read-only here, since only GetValue is overridden.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SlipSpanObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
        public SlipSpanObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
            : base(typeMap, "EventProperties", "eventProperties", typeof(System.Collections.Generic.Dictionary<string, object>), default, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        /// <summary>
        /// A non-SlipSpan argument throws NullReferenceException naming its runtime type. A null
        /// argument also throws, from the o.GetType() call itself.
        /// </summary>
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.SlipSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan")).EventProperties;

    }
}
