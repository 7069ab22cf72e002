/*
 * Gives the IZ type map read and write access to ScoreTempo's string ParentUuid as a settable,
 * inherited property. Object-typed calls are checked to be ScoreTempo and then forwarded to the
 * typed private accessors.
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
    public class ScoreTempoObjectDescriptor_ParentUuid_Property : ZPropertyDescriptor
    {
    
        /// <summary>
        /// Passes a set holding the single string Full to the base. Only ParentUuid, ScorePartId
        /// and ScorePartScoreId among these ScoreTempo descriptors pass a non-empty set.
        /// </summary>
        public ScoreTempoObjectDescriptor_ParentUuid_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "ParentUuid",
            "parentUuid",
            typeof(string),
            null,
            new HashSet<String>
            {
                "Full"
            }, null, false)
        {
            IsSettable = true;
            IsInherited = true;
        }
        
        private string GetParentUuid(ScoreTempo o)
        {
            return o.ParentUuid;
        }
        
        private void SetParentUuid(ScoreTempo o,
            string val)
        {
            o.ParentUuid = val;
        }
    
        public override object GetValue(object o)
        {
            return GetParentUuid(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // The string cast accepts null, storing a null ParentUuid, but throws
            // InvalidCastException for any non-string value.
            SetParentUuid(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((string)val));
        }
    }
}
