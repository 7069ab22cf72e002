/*
 * Registers the GetSheetMusic query, which looks up a Score by two strings, artistSlug then
 * scoreSlug, and dispatches it to a SongsQuery target.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using Veldetro.Core.Songs;
using Veldetro.Core.Songs.Scores;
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
    public class GetSheetMusicQueryDescriptor : ZMethodDescriptor
    {
        /// <summary>
        /// Parameter order matters: artistSlug is declared first and scoreSlug second, and Invoke
        /// reads them by position from args[0] and args[1].
        /// </summary>
        public GetSheetMusicQueryDescriptor(IZTypeMap typeMap)
            : base(typeMap, "GetSheetMusic", ApiExecutionType.Query, new List<ZParameterDescriptor>{ new ZParameterDescriptor(typeMap, "artistSlug", typeof(string), null, false, false, false), new ZParameterDescriptor(typeMap, "scoreSlug", typeof(string), null, false, false, false) }, typeof(IZResult<Score>), new HashSet<string>(){}, null, false)
        {
        }
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            if (o is SongsQuery querier) {
                // Both are direct string casts, so an argument of any other type throws
                // InvalidCastException. Two strings given in swapped order are not detected here.
                return querier.GetSheetMusic((string)args[0], (string)args[1]);
            }
            else
                throw new NullReferenceException($"{o.GetType()} is not a SongsQuery");
        }
    }
}
