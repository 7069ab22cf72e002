/*
 * Registers ScoreTempo's EventProperties dictionary with the IZ type map as an inherited property
 * that carries both ignore flags. GetValue is the only accessor this class implements, and
 * IsSettable is not set.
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
    public class ScoreTempoObjectDescriptor_EventProperties_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_EventProperties_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "EventProperties",
            "eventProperties",
            typeof(Dictionary<string, object>),
            null,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        private Dictionary<string, object> GetEventProperties(ScoreTempo o)
        {
            return o.EventProperties;
        }
    
        public override object GetValue(object o)
        {
            // Returns whatever o.EventProperties yields, including null, as object. A target that
            // is not a ScoreTempo throws NullReferenceException carrying the target's runtime type
            // name.
            return GetEventProperties(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    }
}
