/*
 * Makes ScoreTempo's long ItemId readable through the IZ type map, flagged inherited and hidden
 * from input and output. No SetValue override exists and IsSettable stays unset.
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
    public class ScoreTempoObjectDescriptor_ItemId_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_ItemId_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "ItemId",
            "itemId",
            typeof(long),
            0,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsInherited = true;
        }
        
        private long GetItemId(ScoreTempo o)
        {
            return o.ItemId;
        }
    
        public override object GetValue(object o)
        {
            // Boxes the long result; a null target throws NullReferenceException from the GetType
            // call in the message.
            return GetItemId(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    }
}
