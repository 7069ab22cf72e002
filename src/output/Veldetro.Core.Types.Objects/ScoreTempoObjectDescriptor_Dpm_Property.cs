/*
 * Exposes ScoreTempo's double Dpm to the IZ type map as a read-only property hidden from input and
 * output. Only GetValue is overridden and IsSettable is not set here, so this class offers no
 * write path.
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
    public class ScoreTempoObjectDescriptor_Dpm_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_Dpm_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Dpm",
            "dpm",
            typeof(double),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
        }
        
        private double GetDpm(ScoreTempo o)
        {
            return o.Dpm;
        }
    
        public override object GetValue(object o)
        {
            // The double is boxed on return, so callers get an object that must be unboxed as
            // double, not float or decimal.
            return GetDpm(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    }
}
