/*
 * Registers the parameterless GetSynths query, declared to return
 * IZResult<List<InstrumentSynthesizer>>, and forwards calls to a SynthQuery target.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using Veldetro.Core.Synths;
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
    public class GetSynthsQueryDescriptor : ZMethodDescriptor
    {
        /// <summary>
        /// No parameters are declared and no authorize attribute is attached; the empty HashSet is
        /// passed here as in every query descriptor in this group.
        /// </summary>
        public GetSynthsQueryDescriptor(IZTypeMap typeMap)
            : base(typeMap, "GetSynths", ApiExecutionType.Query, new List<ZParameterDescriptor>{  }, typeof(IZResult<List<InstrumentSynthesizer>>), new HashSet<string>(){}, null, false)
        {
        }
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            if (o is SynthQuery querier) {
                // args is ignored, so extra arguments are accepted without error.
                return querier.GetSynths();
            }
            else
                throw new NullReferenceException($"{o.GetType()} is not a SynthQuery");
        }
    }
}
