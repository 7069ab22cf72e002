/*
 * Gives the type map read and write access to a Measure's uint FlagVal, passing values boxed as
 * object.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;

    public class MeasureObjectDescriptor_FlagVal_Property : ZPropertyDescriptor
    {
        /// <summary>
        /// 0U keeps the boxed default a uint, matching typeof(uint); a plain 0 would box an int.
        /// </summary>
        public MeasureObjectDescriptor_FlagVal_Property(IZTypeMap typeMap) : base(typeMap, "FlagVal", "flagVal", typeof(uint), 0U, new HashSet<string> { }, null, false)
        {
            base.IsSettable = true;
        }

        override public object GetValue(object o)
        {
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).FlagVal;
        }

        /// <summary>
        /// Unboxing demands an exact uint, so a boxed int 1 or long 1L throws InvalidCastException
        /// and null throws NullReferenceException.
        /// </summary>
        override public void SetValue(object o, object val)
        {
            (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).FlagVal = (uint)val;
        }
    }
}
