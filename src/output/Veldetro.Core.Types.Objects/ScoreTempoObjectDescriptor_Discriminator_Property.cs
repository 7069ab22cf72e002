/*
 * Gives the IZ type map read and write access to ScoreTempo's string Discriminator. The property
 * is flagged output-ignored but not input-ignored, as well as settable and inherited. The
 * object-typed overrides validate the target and forward to the typed accessors.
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
    public class ScoreTempoObjectDescriptor_Discriminator_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_Discriminator_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Discriminator",
            "discriminator",
            typeof(string),
            null,
            new HashSet<String>
            { }, null, false)
        {
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        
        private string GetDiscriminator(ScoreTempo o)
        {
            return o.Discriminator;
        }
        
        private void SetDiscriminator(ScoreTempo o,
            string val)
        {
            o.Discriminator = val;
        }
    
        public override object GetValue(object o)
        {
            // A null target throws NullReferenceException from GetType in the message, as does a
            // target of the wrong type.
            return GetDiscriminator(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // (string)val lets null through as a null discriminator. It throws
            // InvalidCastException for any non-string value, unlike the as conversion used for
            // reference-typed properties such as Context.
            SetDiscriminator(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), ((string)val));
        }
    }
}
