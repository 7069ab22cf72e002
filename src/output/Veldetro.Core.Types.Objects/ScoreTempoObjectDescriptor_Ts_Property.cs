/*
 * Exposes ScoreTempo's decimal Ts to the IZ type map as a settable property that is not flagged
 * inherited. The object-typed overrides cast the target to ScoreTempo and delegate to private
 * accessors that read or assign Ts.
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
    public class ScoreTempoObjectDescriptor_Ts_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_Ts_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Ts",
            "ts",
            typeof(decimal),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsSettable = true;
        }
        
        private decimal GetTs(ScoreTempo o)
        {
            return o.Ts;
        }
        
        private void SetTs(ScoreTempo o,
            decimal val)
        {
            o.Ts = val;
        }
    
        public override object GetValue(object o)
        {
            // A non-ScoreTempo target throws NullReferenceException naming its runtime type.
            return GetTs(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // (decimal)val unboxes, so val must be a boxed decimal. A boxed double such as 1.5
            // throws InvalidCastException, as does a boxed long, and null throws
            // NullReferenceException.
            SetTs(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((decimal)val));
        }
    }
}
