/*
 * Describes ScoreTempo's Swing reference to the IZ type map as a settable property carrying both
 * ignore flags. Unlike most reference-typed ScoreTempo properties here, it is not flagged
 * inherited. GetValue and SetValue cast the target to ScoreTempo and delegate to the typed
 * accessors.
 */
using System;
using Veldetro.Core.Songs.Scores;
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
    public class ScoreTempoObjectDescriptor_Swing_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_Swing_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Swing",
            "swing",
            typeof(global::Veldetro.Core.Songs.Scores.Swing),
            null,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
        }
        
        private global::Veldetro.Core.Songs.Scores.Swing GetSwing(ScoreTempo o)
        {
            return o.Swing;
        }
        
        private void SetSwing(ScoreTempo o,
            global::Veldetro.Core.Songs.Scores.Swing val)
        {
            o.Swing = val;
        }
    
        public override object GetValue(object o)
        {
            // Returns the Swing reference as object, or null if none is set; a null target throws
            // NullReferenceException from the GetType call.
            return GetSwing(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // Uses as, so any value that is not a Swing is stored as null without an exception,
            // and passing null clears the swing setting.
            SetSwing(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), (val as global::Veldetro.Core.Songs.Scores.Swing));
        }
    }
}
