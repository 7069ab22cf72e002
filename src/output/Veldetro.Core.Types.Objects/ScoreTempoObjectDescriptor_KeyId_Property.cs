/*
 * Exposes ScoreTempo's string KeyId to the IZ type map as an inherited, read-only property with
 * both ignore flags set. GetValue is the only accessor defined here.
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
    public class ScoreTempoObjectDescriptor_KeyId_Property : ZPropertyDescriptor
    {
    
        /// <summary>
        /// Passes true as the final base argument, where every other ScoreTempo property descriptor
        /// in this set passes false.
        /// </summary>
        public ScoreTempoObjectDescriptor_KeyId_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "KeyId",
            "keyId",
            typeof(string),
            null,
            new HashSet<String>
            { }, null, true)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        private string GetKeyId(ScoreTempo o)
        {
            return o.KeyId;
        }
    
        public override object GetValue(object o)
        {
            // A null KeyId is returned as null.
            return GetKeyId(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    }
}
