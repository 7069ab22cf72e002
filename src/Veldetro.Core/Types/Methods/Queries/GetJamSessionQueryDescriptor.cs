/*
 * Registers the GetJamSession query, which takes one string key and is declared to return
 * IZResult<JamSession>; Invoke forwards the key to a JamQuery target.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using Veldetro.Core.Jams;
using Veldetro.Core.Jams.Data;
using IZ.Core.Data.Attributes;
using IZ.Core.Auth;
using IZ.Core.Api;
using Veldetro.Core.Songs.Scores;
using Veldetro.Core.Users;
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
    public class GetJamSessionQueryDescriptor : ZMethodDescriptor
    {
        /// <summary>
        /// This is the only query descriptor here that attaches an ApiAuthorizeAttribute, with
        /// ZPolicy.VirtualUser, where the others pass null.
        /// </summary>
        public GetJamSessionQueryDescriptor(IZTypeMap typeMap)
            : base(typeMap, "GetJamSession", ApiExecutionType.Query, new List<ZParameterDescriptor>{ new ZParameterDescriptor(typeMap, "key", typeof(string), null, false, false, false) }, typeof(IZResult<JamSession>), new HashSet<string>(){}, new ApiAuthorizeAttribute(ZPolicy.VirtualUser), false)
        {
        }
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            if (o is JamQuery querier) {
                // The direct string cast throws InvalidCastException for a non-string argument but
                // lets null through to GetJamSession.
                return querier.GetJamSession((string)args[0]);
            }
            else
                throw new NullReferenceException($"{o.GetType()} is not a JamQuery");
        }
    }
}
