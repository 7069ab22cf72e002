/*
 * Registers the GetLesson query, with one string parameter named id and result IZResult<Lesson>,
 * and dispatches calls to a LessonQuery instance.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using Veldetro.Core.Lessons;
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
    public class GetLessonQueryDescriptor : ZMethodDescriptor
    {
        public GetLessonQueryDescriptor(IZTypeMap typeMap)
            : base(typeMap, "GetLesson", ApiExecutionType.Query, new List<ZParameterDescriptor>{ new ZParameterDescriptor(typeMap, "id", typeof(string), null, false, false, false) }, typeof(IZResult<Lesson>), new HashSet<string>(){}, null, false)
        {
        }
        /// <summary>
        /// Invoke receives the resolved target as o and the call's arguments in order. args must
        /// hold at least one element, or the indexing throws IndexOutOfRangeException.
        /// </summary>
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            if (o is LessonQuery querier) {
                // A non-string id throws InvalidCastException here, while null is passed on
                // unchanged.
                return querier.GetLesson((string)args[0]);
            }
            else
                throw new NullReferenceException($"{o.GetType()} is not a LessonQuery");
        }
    }
}
