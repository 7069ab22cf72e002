/*
 * Registers the GetSkillScores query, which has the same shape as GetSkillPlayables but is keyed
 * by score ids, and forwards the three arguments to a SkillQuery target.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using Veldetro.Core.Skills;
using Veldetro.Core.Songs;
using Veldetro.Core.Skills.Levels;
using IZ.Core.Api;
using IZ.Core.Observability.Logging;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Utils;
using MessagePack;
using Microsoft.Extensions.DependencyInjection;
using SystemTask = System.Threading.Tasks.Task;
using UniTask = Cysharp.Threading.Tasks.UniTask;

namespace Veldetro.Core.Types.Methods.Queries
{
    public class GetSkillScoresQueryDescriptor : ZMethodDescriptor
    {
        /// <summary>
        /// The parameters, in order, are scoreIds as List&lt;string&gt;, instrument defaulting to
        /// InstrumentType.Piano, and userId as a string; the result type is
        /// IZResult&lt;UserSkillSong[]&gt;.
        /// </summary>
        public GetSkillScoresQueryDescriptor(IZTypeMap typeMap)
            : base(typeMap, "GetSkillScores", ApiExecutionType.Query, new List<ZParameterDescriptor>{ new ZParameterDescriptor(typeMap, "scoreIds", typeof(List<string>), null, false, false, true), new ZParameterDescriptor(typeMap, "instrument", typeof(InstrumentType), InstrumentType.Piano, false, false, true), new ZParameterDescriptor(typeMap, "userId", typeof(string), null, false, false, true) }, typeof(IZResult<UserSkillSong[]>), new HashSet<string>(){}, null, false)
        {
        }
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            if (o is SkillQuery querier) {
                // A string[] or any other collection that is not a List<string> becomes null
                // through as. args[2] must be a string or null, otherwise the cast throws
                // InvalidCastException.
                return querier.GetSkillScores(args[0] as List<string>, (InstrumentType)args[1], (string)args[2]);
            }
            else
                throw new NullReferenceException($"{o.GetType()} is not a SkillQuery");
        }
    }
}
