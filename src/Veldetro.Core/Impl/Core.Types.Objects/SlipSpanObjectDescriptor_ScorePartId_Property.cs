/*
 * Maps the string ScorePartId of a SlipSpan for reading and writing. Its constructor passes a set
 * holding "Full", where the Id descriptor passes an empty set.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SlipSpanObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
    {
        public SlipSpanObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap)
            : base(typeMap, "ScorePartId", "scorePartId", typeof(string), default, new System.Collections.Generic.HashSet<string>(){"Full"}, default, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.SlipSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan")).ScorePartId;

        /// <summary>
        /// The (string) cast lets null through unchanged but throws InvalidCastException for any
        /// non-string value, such as a boxed long.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Spans.SlipSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan")).ScorePartId = (string)val;
        }

    }
}
