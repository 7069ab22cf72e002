/*
 * Exposes ScoreTempo's long BeatDuration to the IZ type map as a readable and writable property.
 * Generic code can then get or set it through the object-typed GetValue and SetValue overrides,
 * which cast the target and forward to the typed private accessors.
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
    public class ScoreTempoObjectDescriptor_BeatDuration_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_BeatDuration_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "BeatDuration",
            "beatDuration",
            typeof(long),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        private long GetBeatDuration(ScoreTempo o)
        {
            return o.BeatDuration;
        }
        
        private void SetBeatDuration(ScoreTempo o,
            long val)
        {
            o.BeatDuration = val;
        }
    
        public override object GetValue(object o)
        {
            // A target that is not a ScoreTempo is rejected with a NullReferenceException naming
            // its runtime type. A null target also throws NullReferenceException, from the GetType
            // call inside the message.
            return GetBeatDuration(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // val is unboxed straight to long, so it must be a boxed long. For example,
            // SetValue(t, 5) with a boxed int throws InvalidCastException, and a null val throws
            // NullReferenceException.
            SetBeatDuration(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((long)val));
        }
    }
}
