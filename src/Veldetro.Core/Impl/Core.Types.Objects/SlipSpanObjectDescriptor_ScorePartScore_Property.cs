/*
 * Maps the Score held in ScorePartScore of a SlipSpan. The descriptor is settable and inherited,
 * but it is also flagged input-ignored and output-ignored.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Types.Objects
{
    
    public class SlipSpanObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
    {
        public SlipSpanObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap)
            : base(typeMap, "ScorePartScore", "scorePartScore", typeof(Veldetro.Core.Songs.Scores.Score), default, new System.Collections.Generic.HashSet<string>(), default, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        public override object GetValue(object o) => (o as Veldetro.Core.Songs.Scores.Spans.SlipSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan")).ScorePartScore;

        /// <summary>
        /// Uses an as-cast, so a value that is not a Score is not rejected: it is stored as null,
        /// silently clearing ScorePartScore. Only o is checked and can throw.
        /// </summary>
        public override void SetValue(object o, object val)
        {
            (o as Veldetro.Core.Songs.Scores.Spans.SlipSpan ?? throw new System.NullReferenceException($"{o.GetType()} is not a SlipSpan")).ScorePartScore = val as Veldetro.Core.Songs.Scores.Score;
        }

    }
}
