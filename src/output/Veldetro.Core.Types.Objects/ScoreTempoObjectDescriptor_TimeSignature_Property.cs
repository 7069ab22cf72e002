/*
 * Registers ScoreTempo's TimeSignature reference with the IZ type map as a settable property.
 * Unlike the reference-typed Swing and ScorePart descriptors, it carries neither ignore flag, and
 * it is not flagged inherited. Reads and writes go through the typed private accessors after a
 * ScoreTempo cast.
 */
using System;
using Veldetro.Core.Songs.Scores.Signatures;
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
    public class ScoreTempoObjectDescriptor_TimeSignature_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_TimeSignature_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "TimeSignature",
            "timeSignature",
            typeof(TimeSignature),
            null,
            new HashSet<String>
            { }, null, false)
        {
            IsSettable = true;
        }
        
        private TimeSignature GetTimeSignature(ScoreTempo o)
        {
            return o.TimeSignature;
        }
        
        private void SetTimeSignature(ScoreTempo o,
            TimeSignature val)
        {
            o.TimeSignature = val;
        }
    
        public override object GetValue(object o)
        {
            // Returns the TimeSignature reference as object, or null if none is set.
            return GetTimeSignature(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // The as conversion stores null for any value that is not a TimeSignature, such as a
            // boxed uint meant for TimeSig, instead of throwing.
            SetTimeSignature(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), (val as TimeSignature));
        }
    }
}
