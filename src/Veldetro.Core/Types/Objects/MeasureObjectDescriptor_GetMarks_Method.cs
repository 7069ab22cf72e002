/*
 * Registers a no-argument query named GetMarks whose result type is IZResult of Mark[], tagged
 * with the "Score" string set; invoking it calls GetMarks on the target Measure.
 */
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Contexts;
using IZ.Core.Data.Attributes;
using System.Collections.Generic;

namespace Veldetro.Core.Types.Objects
{
    public class MeasureObjectDescriptor_GetMarks_Method : ZMethodDescriptor
    {
        public MeasureObjectDescriptor_GetMarks_Method(IZTypeMap typeMap) : base(typeMap, "GetMarks", ApiExecutionType.Query, new List<ZParameterDescriptor>(), typeof(IZResult<Veldetro.Core.Songs.Scores.Mark[]>), new HashSet<string>() { @"Score" }, null, false) {}

        public override object Invoke(IZContext context, object o, params object[] args)
        {
            // Context and args are not read; the target object alone decides the result.
            return isType<Veldetro.Core.Songs.Scores.Measure>(o).GetMarks();
        } 
    }
}
