/*
 * Gives the type map read and write access to a Measure's StaffScorePartScore, typed as Score; the
 * constructor sets the input-ignored, output-ignored and settable flags.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;

    public class MeasureObjectDescriptor_StaffScorePartScore_Property : ZPropertyDescriptor
    {
        public MeasureObjectDescriptor_StaffScorePartScore_Property(IZTypeMap typeMap) : base(typeMap, "StaffScorePartScore", "staffScorePartScore", typeof(Score), null, new HashSet<string> { }, null, false)
        {
            base.IsInputIgnored = true;
            base.IsOutputIgnored = true;
            base.IsSettable = true;
        }

        override public object GetValue(object o)
        {
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).StaffScorePartScore;
        }

        /// <summary>
        /// val as Score never throws: null or any object that is not a Score, such as a Measure, is
        /// stored as null and replaces the current value.
        /// </summary>
        override public void SetValue(object o, object val)
        {
            (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).StaffScorePartScore = val as Score;
        }
    }
}
