/*
 * Describes an API query named JamSession that takes a string key and a string messageId, returns
 * IZResult<JamMessage> and requires the VirtualUser policy; Invoke forwards calls to a
 * JamSubscription.
 */
using System;
using System.Collections.Generic;
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using Veldetro.Core.Jams.Data;
using Veldetro.Core.Jams;
using IZ.Core.Data.Attributes;
using IZ.Core.Auth;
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

namespace Veldetro.Core.Types.Methods.Subscriptions
{
    public class JamSessionSubscriptionDescriptor : ZMethodDescriptor
    {
        /// <summary>
        /// The parameter list order sets the argument positions Invoke reads, with key at index 0
        /// and messageId at index 1.
        /// </summary>
        public JamSessionSubscriptionDescriptor(IZTypeMap typeMap)
            : base(typeMap, "JamSession", ApiExecutionType.Query, new List<ZParameterDescriptor>{ new ZParameterDescriptor(typeMap, "key", typeof(string), null, true, false, false), new ZParameterDescriptor(typeMap, "messageId", typeof(string), null, false, true, false) }, typeof(IZResult<JamMessage>), new HashSet<string>(){}, new ApiAuthorizeAttribute(ZPolicy.VirtualUser), false)
        {
        }
        public override object Invoke(IZContext context, object o, params object[] args)
        {
            // Any other target ends in a NullReferenceException; for a null target, GetType throws
            // it first.
            if (o is JamSubscription subscription) {
                // args needs at least two entries; null strings pass through the casts unchanged.
                return subscription.JamSession((string)args[0], (string)args[1]);
            }
            else
                throw new NullReferenceException($"{o.GetType()} is not a JamSubscription");
        }
    }
}
