/*
 * Gives the type map read and write access to a Measure's IZContext; the constructor sets the
 * input-ignored, output-ignored, settable and inherited flags.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Contexts;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;

    public class MeasureObjectDescriptor_Context_Property : ZPropertyDescriptor
    {
        public MeasureObjectDescriptor_Context_Property(IZTypeMap typeMap) : base(typeMap, "Context", "context", typeof(IZContext), null, new HashSet<string> { }, null, false)
        {
            base.IsInputIgnored = true;
            base.IsOutputIgnored = true;
            base.IsSettable = true;
            base.IsInherited = true;
        }

        override public object GetValue(object o)
        {
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).Context;
        }

        /// <summary>
        /// val as IZContext never throws: null or a value of any other type stores null in Context,
        /// replacing whatever context was there.
        /// </summary>
        override public void SetValue(object o, object val)
        {
            (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).Context = val as IZContext;
        }
    }
}
