/*
 * Registers ScoreTempo's long Divisions with the IZ type map as a settable property. Object-typed
 * GetValue and SetValue cast the target to ScoreTempo and delegate to private accessors that read
 * or assign Divisions directly.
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
    public class ScoreTempoObjectDescriptor_Divisions_Property : ZPropertyDescriptor
    {
    
        /// <summary>
        /// Passes 128 to the base where the other long-typed ScoreTempo descriptors pass 0. Unlike
        /// most of them, it leaves IsInherited unset and turns on only IsSettable.
        /// </summary>
        public ScoreTempoObjectDescriptor_Divisions_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Divisions",
            "divisions",
            typeof(long),
            128,
            new HashSet<String>
            { }, null, false)
        {
            IsSettable = true;
        }
        
        private long GetDivisions(ScoreTempo o)
        {
            return o.Divisions;
        }
        
        private void SetDivisions(ScoreTempo o,
            long val)
        {
            o.Divisions = val;
        }
    
        public override object GetValue(object o)
        {
            return GetDivisions(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // Unboxing requires a boxed long; a boxed int throws InvalidCastException and null
            // throws NullReferenceException.
            SetDivisions(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((long)val));
        }
    }
}
