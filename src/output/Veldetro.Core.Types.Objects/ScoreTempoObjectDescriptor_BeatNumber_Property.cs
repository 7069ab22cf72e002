/*
 * Maps ScoreTempo's long BeatNumber into the IZ type map under the names BeatNumber and
 * beatNumber, with typeof(long) and 0 passed to the base. Reads and writes arrive as object and
 * are routed to the typed private accessors, which go directly to the ScoreTempo property.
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
    public class ScoreTempoObjectDescriptor_BeatNumber_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_BeatNumber_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "BeatNumber",
            "beatNumber",
            typeof(long),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        private long GetBeatNumber(ScoreTempo o)
        {
            return o.BeatNumber;
        }
        
        private void SetBeatNumber(ScoreTempo o,
            long val)
        {
            o.BeatNumber = val;
        }
    
        public override object GetValue(object o)
        {
            // Both a non-ScoreTempo target and a null target end in NullReferenceException; the
            // null case comes from evaluating o.GetType() while building the message.
            return GetBeatNumber(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // The value must be a boxed long; any other boxed numeric type throws
            // InvalidCastException during unboxing.
            SetBeatNumber(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((long)val));
        }
    }
}
