/*
 * Gives the IZ type map read and write access to ScoreTempo's uint TimeSig as a settable property
 * that is not flagged inherited. Object-typed calls are checked to target a ScoreTempo and then
 * forwarded to the private accessors.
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
    public class ScoreTempoObjectDescriptor_TimeSig_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_TimeSig_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "TimeSig",
            "timeSig",
            typeof(uint),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsSettable = true;
        }
        
        private uint GetTimeSig(ScoreTempo o)
        {
            return o.TimeSig;
        }
        
        private void SetTimeSig(ScoreTempo o,
            uint val)
        {
            o.TimeSig = val;
        }
    
        public override object GetValue(object o)
        {
            // The uint is boxed on return, and a null target throws NullReferenceException from
            // the GetType call in the message.
            return GetTimeSig(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // (uint)val unboxes, so val must be a boxed uint. For example, a boxed int 4 throws
            // InvalidCastException even though its value fits, and null throws
            // NullReferenceException.
            SetTimeSig(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((uint)val));
        }
    }
}
