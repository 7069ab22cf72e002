/*
 * Gives the type map read and write access to a Measure's list of Mark objects.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;

    public class MeasureObjectDescriptor_Marks_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// Unlike most descriptors here, it passes a one-entry set holding "Score" instead of an
        /// empty set, with null as the default.
        /// </summary>
        public MeasureObjectDescriptor_Marks_Property(IZTypeMap typeMap) : base(typeMap, "Marks", "marks", typeof(List<Mark>), null, new HashSet<string> { "Score" }, null, false)
        {
            base.IsSettable = true;
        }

        override public object GetValue(object o)
        {
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).Marks;
        }

        /// <summary>
        /// The as-cast only accepts a List&lt;Mark&gt;; a List&lt;object&gt; or any other value
        /// turns into null and is stored as null.
        /// </summary>
        override public void SetValue(object o, object val)
        {
            (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).Marks = val as List<Mark>;
        }
    }
}
