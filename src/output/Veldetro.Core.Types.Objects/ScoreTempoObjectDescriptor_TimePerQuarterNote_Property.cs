/*
 * Exposes ScoreTempo's decimal TimePerQuarterNote to the IZ type map as a read-only property
 * hidden from input and output and not flagged inherited. GetValue is the only accessor this class
 * overrides.
 */
using System;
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
    public class ScoreTempoObjectDescriptor_TimePerQuarterNote_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_TimePerQuarterNote_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "TimePerQuarterNote",
            "timePerQuarterNote",
            typeof(decimal),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        
        private decimal GetTimePerQuarterNote(ScoreTempo o)
        {
            return o.TimePerQuarterNote;
        }
    
        public override object GetValue(object o)
        {
            // The decimal is boxed on return, so callers must unbox it as decimal; unboxing it as
            // double throws InvalidCastException.
            return GetTimePerQuarterNote(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    }
}
