/*
 * Registers ZP2PAccessibility with the type map, using the same name for both of its names and
 * true as the second flag, and loads no property descriptors.
 */
using IZ.Core;
using IZ.Core.Contexts;
using IZ.Core.Api.Types;
using IZ.P2P.Data;
using IZ.Core.Api;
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

namespace Veldetro.Core.Types.Objects
{
    public class ZP2PAccessibilityObjectDescriptor : ZObjectDescriptor
    {
        /// <summary>
        /// Its arguments differ from the ZError descriptor's only in the repeated name and the
        /// second flag.
        /// </summary>
        public ZP2PAccessibilityObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "ZP2PAccessibility", "ZP2PAccessibility", typeof(ZP2PAccessibility), false, true, 0)
        {
        }
    }
}
