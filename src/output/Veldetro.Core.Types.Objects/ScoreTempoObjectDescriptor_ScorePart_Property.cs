/*
 * Exposes ScoreTempo's ScorePart reference to the IZ type map as a settable, inherited property
 * that carries both ignore flags. Reads and writes pass through object-typed overrides that check
 * the target is a ScoreTempo and then call the typed accessors.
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
    public class ScoreTempoObjectDescriptor_ScorePart_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_ScorePart_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "ScorePart",
            "scorePart",
            typeof(global::Veldetro.Core.Songs.Scores.ScorePart),
            null,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        
        private global::Veldetro.Core.Songs.Scores.ScorePart GetScorePart(ScoreTempo o)
        {
            return o.ScorePart;
        }
        
        private void SetScorePart(ScoreTempo o,
            global::Veldetro.Core.Songs.Scores.ScorePart val)
        {
            o.ScorePart = val;
        }
    
        public override object GetValue(object o)
        {
            // A target of the wrong type throws NullReferenceException naming that type, and a
            // null target throws from the GetType call.
            return GetScorePart(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // The as conversion turns any non-ScorePart value into null before assignment. For
            // example, passing a Score here stores null rather than raising an error.
            SetScorePart(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), (val as global::Veldetro.Core.Songs.Scores.ScorePart));
        }
    }
}
