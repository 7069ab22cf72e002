/*
 * Registers ScoreTempo's long SwingDelay with the IZ type map as a settable property that is not
 * flagged inherited. The object-typed overrides validate the target and forward to private
 * accessors that read or assign SwingDelay.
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
    public class ScoreTempoObjectDescriptor_SwingDelay_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_SwingDelay_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "SwingDelay",
            "swingDelay",
            typeof(long),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsSettable = true;
        }
        
        private long GetSwingDelay(ScoreTempo o)
        {
            return o.SwingDelay;
        }
        
        private void SetSwingDelay(ScoreTempo o,
            long val)
        {
            o.SwingDelay = val;
        }
    
        public override object GetValue(object o)
        {
            // Boxes the long result; a non-ScoreTempo target throws NullReferenceException naming
            // its type.
            return GetSwingDelay(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // val must be a boxed long. A boxed int such as 3 throws InvalidCastException during
            // unboxing, and null throws NullReferenceException.
            SetSwingDelay(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((long)val));
        }
    }
}
