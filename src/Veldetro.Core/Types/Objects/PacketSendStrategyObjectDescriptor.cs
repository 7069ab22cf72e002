/*
 * Registers PacketSendStrategy with the type map under that one name in both name slots, passing
 * false, true and 0 to the base and loading no member descriptors.
 */
using IZ.Core.Api;
using IZ.Core.Api.Types;
using IZ.Core.Data.Attributes;
using IZ.Core.Observability.Logging;
using IZ.P2P.Packets;

namespace Veldetro.Core.Types.Objects
{
    public class PacketSendStrategyObjectDescriptor : ZObjectDescriptor
    {
        public PacketSendStrategyObjectDescriptor(IZTypeMap typeMap)
            : base(typeMap, "PacketSendStrategy", "PacketSendStrategy", typeof(PacketSendStrategy), false, true, 0)
        {
        }
    }

}
