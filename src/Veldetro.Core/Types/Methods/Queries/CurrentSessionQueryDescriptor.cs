/*
 * Registers the CurrentSession query with the type map and routes calls to it: Invoke checks that
 * the target is an AuthQuery and passes the first argument on.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using Veldetro.Core.Auth;
using IZ.Core.Auth;
using IZ.Core.Api;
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
    public class CurrentSessionQueryDescriptor : ZMethodDescriptor
    {
        /// <summary>
        /// One parameter, install, of type Installation with a null default; the declared result is
        /// IZResult&lt;TuneSession&gt; and no authorize attribute is given.
        /// </summary>
        public CurrentSessionQueryDescriptor(IZTypeMap typeMap)
            : base(typeMap, "CurrentSession", ApiExecutionType.Query, new List<ZParameterDescriptor>{ new ZParameterDescriptor(typeMap, "install", typeof(Installation), null, false, false, true) }, typeof(IZResult<TuneSession>), new HashSet<string>(){}, null, false)
        {
        }
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            if (o is AuthQuery querier) {
                // The as cast turns a non-Installation argument into null rather than throwing,
                // and the result is returned as object without being awaited.
                return querier.CurrentSession(args[0] as Installation);
            }
            else
                throw new NullReferenceException($"{o.GetType()} is not a AuthQuery");
        }
    }
}
