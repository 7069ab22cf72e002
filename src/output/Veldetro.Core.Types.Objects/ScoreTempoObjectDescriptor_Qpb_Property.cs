/*
 * Registers ScoreTempo's double Qpb with the IZ type map as a settable property. Unlike most of
 * its siblings, IsInherited is not set. Object-typed reads and writes are validated and forwarded
 * to the private accessors.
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
    public class ScoreTempoObjectDescriptor_Qpb_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_Qpb_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Qpb",
            "qpb",
            typeof(double),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsSettable = true;
        }
        
        private double GetQpb(ScoreTempo o)
        {
            return o.Qpb;
        }
        
        private void SetQpb(ScoreTempo o,
            double val)
        {
            o.Qpb = val;
        }
    
        public override object GetValue(object o)
        {
            // The result is boxed as a double.
            return GetQpb(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // (double)val unboxes, so val must be a boxed double. A boxed float, int or decimal
            // throws InvalidCastException; for example, SetValue(t, 2) fails while SetValue(t,
            // 2.0) succeeds.
            SetQpb(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((double)val));
        }
    }
}
