/*
 * Lets the type map read a Measure's PlayableHeading string; there is no SetValue override, and
 * input and output are both flagged ignored.
 */
namespace Veldetro.Core.Types.Objects
{
    using System;
    using System.Collections.Generic;
    using IZ.Core.Api;
    using IZ.Core.Api.Types;
    using IZ.Core.Data;
    using Veldetro.Core.Songs.Scores;

    public class MeasureObjectDescriptor_PlayableHeading_Property : ZPropertyDescriptor
    {
        public MeasureObjectDescriptor_PlayableHeading_Property(IZTypeMap typeMap) : base(typeMap, "PlayableHeading", "playableHeading", typeof(string), null, new HashSet<string> { }, null, false)
        {
            base.IsInputIgnored = true;
            base.IsOutputIgnored = true;
        }

        override public object GetValue(object o)
        {
            // A non-Measure o throws a NullReferenceException naming its runtime type; a null o
            // throws at the GetType() call.
            return (o as Measure ?? throw new NullReferenceException($"{o.GetType()} is not a Measure")).PlayableHeading;
        }
    }
}
