/*
 * Describes ScoreTempo's long Id to the IZ type map as a settable, inherited property. The
 * object-typed GetValue and SetValue overrides validate that the target is a ScoreTempo and then
 * forward to private accessors that read or assign Id.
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
    public class ScoreTempoObjectDescriptor_Id_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_Id_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Id",
            "id",
            typeof(long),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        private long GetId(ScoreTempo o)
        {
            return o.Id;
        }
        
        private void SetId(ScoreTempo o,
            long val)
        {
            o.Id = val;
        }
    
        public override object GetValue(object o)
        {
            // A null target fails with NullReferenceException while the message is being built,
            // before any read happens.
            return GetId(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // val must be a boxed long. For example, an Id deserialised as a boxed int throws
            // InvalidCastException, and null throws NullReferenceException.
            SetId(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((long)val));
        }
    }
}
