/*
 * Describes ScoreTempo's ScorePartScore, typed as Score, to the IZ type map. The property is
 * settable and inherited, but it carries both the input-ignored and output-ignored flags. GetValue
 * and SetValue still read and replace the Score reference through the typed private accessors.
 */
using System;
using Veldetro.Core.Songs.Scores;
using System.Collections.Generic;
using IZ.Core.Data.Attributes;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Observability.Logging;
using IZ.Core.Contexts;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Songs.Scores.Changes;

namespace Veldetro.Core.Types.Objects
{
    public class ScoreTempoObjectDescriptor_ScorePartScore_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_ScorePartScore_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "ScorePartScore",
            "scorePartScore",
            typeof(global::Veldetro.Core.Songs.Scores.Score),
            null,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        
        private global::Veldetro.Core.Songs.Scores.Score GetScorePartScore(ScoreTempo o)
        {
            return o.ScorePartScore;
        }
        
        private void SetScorePartScore(ScoreTempo o,
            global::Veldetro.Core.Songs.Scores.Score val)
        {
            o.ScorePartScore = val;
        }
    
        public override object GetValue(object o)
        {
            // Returns the Score reference as object, or null if none is set.
            return GetScorePartScore(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // Converts val with as. A value that is not a Score, such as a ScorePart, is assigned
            // as null rather than throwing, so a wrong-typed argument silently clears the
            // property.
            SetScorePartScore(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), (val as global::Veldetro.Core.Songs.Scores.Score));
        }
    }
}
