/*
 * Lets the type map read a Measure's TimeSignature; only GetValue is overridden, and input and
 * output are both flagged ignored.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;
    using Veldetro.Core.Songs.Scores.Signatures;

    public class MeasureObjectDescriptor_TimeSignature_Property : ZPropertyDescriptor
    {
        public MeasureObjectDescriptor_TimeSignature_Property(IZTypeMap typeMap) : base(typeMap, "TimeSignature", "timeSignature", typeof(TimeSignature), null, new HashSet<string> { }, null, false)
        {
            base.IsInputIgnored = true;
            base.IsOutputIgnored = true;
        }

        override public object GetValue(object o)
        {
            // The as-cast maps any non-Measure to null, which the throw expression reports as a
            // NullReferenceException naming o's runtime type.
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).TimeSignature;
        }
    }
}
