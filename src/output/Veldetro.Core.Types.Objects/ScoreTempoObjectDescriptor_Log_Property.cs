/*
 * Surfaces ScoreTempo's IZLogger-typed Log through the IZ type map as an inherited, read-only
 * property that carries both the input and output ignore flags. Only GetValue is implemented, and
 * it returns the object's logger reference as object.
 */
using System;
using IZ.Core.Observability.Logging;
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
    public class ScoreTempoObjectDescriptor_Log_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_Log_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Log",
            "log",
            typeof(global::IZ.Core.Observability.Logging.IZLogger),
            null,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        private global::IZ.Core.Observability.Logging.IZLogger GetLog(ScoreTempo o)
        {
            return o.Log;
        }
    
        public override object GetValue(object o)
        {
            // A target that is not a ScoreTempo throws NullReferenceException naming its type. A
            // null target throws from the GetType call itself before the message is complete.
            return GetLog(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    }
}
