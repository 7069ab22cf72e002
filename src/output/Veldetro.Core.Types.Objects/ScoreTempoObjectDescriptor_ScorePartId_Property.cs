/*
 * Exposes ScoreTempo's string ScorePartId to the IZ type map as a settable, inherited property.
 * The object-typed GetValue and SetValue overrides cast the target to ScoreTempo and forward to
 * private accessors that read or assign ScorePartId directly.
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
    public class ScoreTempoObjectDescriptor_ScorePartId_Property : ZPropertyDescriptor
    {
    
        /// <summary>
        /// Passes the same one-element set, containing Full, that ParentUuid and ScorePartScoreId
        /// pass.
        /// </summary>
        public ScoreTempoObjectDescriptor_ScorePartId_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "ScorePartId",
            "scorePartId",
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
        
        private string GetScorePartId(ScoreTempo o)
        {
            return o.ScorePartId;
        }
        
        private void SetScorePartId(ScoreTempo o,
            string val)
        {
            o.ScorePartId = val;
        }
    
        public override object GetValue(object o)
        {
            return GetScorePartId(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // null is accepted and stored as a null id; a non-string value throws
            // InvalidCastException, and a non-ScoreTempo target throws NullReferenceException.
            SetScorePartId(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((string)val));
        }
    }
}
