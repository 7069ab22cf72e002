/*
 * Describes ScoreTempo's IZContext-typed Context property to the IZ type map. The property is
 * flagged settable and inherited, and it also carries both the input-ignored and output-ignored
 * flags. GetValue and SetValue still give full read and write access to the object's context
 * through this descriptor.
 */
using System;
using IZ.Core.Contexts;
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
    public class ScoreTempoObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
    
        public ScoreTempoObjectDescriptor_Context_Property(IZTypeMap typeMap)
        : base(
            typeMap,
            "Context",
            "context",
            typeof(global::IZ.Core.Contexts.IZContext),
            null,
            new HashSet<String>
            { }, null, false)
        {
            IsInputIgnored = true;
            IsOutputIgnored = true;
            IsSettable = true;
            IsInherited = true;
        }
        
        private global::IZ.Core.Contexts.IZContext GetContext(ScoreTempo o)
        {
            return o.Context;
        }
        
        private void SetContext(ScoreTempo o,
            global::IZ.Core.Contexts.IZContext val)
        {
            o.Context = val;
        }
    
        public override object GetValue(object o)
        {
            // Returns the context reference as object; a null context comes back as null.
            return GetContext(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"));
        }
    
        public override void SetValue(object o, object val)
        {
            // Converts with as rather than a cast. A value of any other type is therefore stored
            // as a null context instead of throwing, and passing null also clears the context.
            SetContext(o as ScoreTempo ?? throw new NullReferenceException($"{o.GetType()} is not a ScoreTempo"), (val as global::IZ.Core.Contexts.IZContext));
        }
    }
}
