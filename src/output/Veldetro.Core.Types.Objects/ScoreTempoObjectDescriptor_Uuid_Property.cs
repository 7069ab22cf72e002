/*
 * Makes ScoreTempo's string Uuid readable through the IZ type map as an inherited property hidden
 * from input and output. Only GetValue is overridden, and IsSettable is not set here.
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
    public class ScoreTempoObjectDescriptor_Uuid_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_Uuid_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Uuid",
            "uuid",
            typeof(string),
            null,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        private string GetUuid(ScoreTempo o)
        {
            return o.Uuid;
        }
    
        public override object GetValue(object o)
        {
            // Returns the string as object, including null. A null target throws
            // NullReferenceException from the GetType call while the message is built.
            return GetUuid(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    }
}
