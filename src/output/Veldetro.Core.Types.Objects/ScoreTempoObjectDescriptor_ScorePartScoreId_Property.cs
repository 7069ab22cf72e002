/*
 * Gives the IZ type map settable, inherited access to ScoreTempo's string ScorePartScoreId. The
 * object-typed overrides confirm the target is a ScoreTempo and delegate to typed accessors that
 * read or assign the property directly.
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
    public class ScoreTempoObjectDescriptor_ScorePartScoreId_Property : ZPropertyDescriptor
    {
    
        /// <summary>
        /// Passes the one-element Full set, matching ParentUuid and ScorePartId.
        /// </summary>
        public ScoreTempoObjectDescriptor_ScorePartScoreId_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "ScorePartScoreId",
            "scorePartScoreId",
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
        
        private string GetScorePartScoreId(ScoreTempo o)
        {
            return o.ScorePartScoreId;
        }
        
        private void SetScorePartScoreId(ScoreTempo o,
            string val)
        {
            o.ScorePartScoreId = val;
        }
    
        public override object GetValue(object o)
        {
            // A null target throws NullReferenceException from GetType in the message, not from
            // reading the property.
            return GetScorePartScoreId(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // The string cast passes null through unchanged and throws InvalidCastException for
            // any non-string value.
            SetScorePartScoreId(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((string)val));
        }
    }
}
