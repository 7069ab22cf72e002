/*
 * Makes ScoreTempo's long SingleBeatDuration readable through the IZ type map, hidden from input
 * and output and not flagged inherited. There is no SetValue override, and IsSettable is not set
 * here.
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
    public class ScoreTempoObjectDescriptor_SingleBeatDuration_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_SingleBeatDuration_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "SingleBeatDuration",
            "singleBeatDuration",
            typeof(long),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        
        private long GetSingleBeatDuration(ScoreTempo o)
        {
            return o.SingleBeatDuration;
        }
    
        public override object GetValue(object o)
        {
            // The long is boxed on return; a null target throws NullReferenceException from
            // o.GetType() inside the message.
            return GetSingleBeatDuration(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    }
}
