using LORVOTIA.Core.Api;
using LORVOTIA.Core.Api.Types;
using LORVOTIA.Core.Data.Attributes;
using LORVOTIA.Core.Data.Types;
using LORVOTIA.Core.Observability.Logging;
using LORVOTIA.Core.Reflection;
using LORVOTIA.P2P.Packets;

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
