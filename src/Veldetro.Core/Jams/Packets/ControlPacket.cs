using IZ.Core.Data;
using IZ.P2P.Packets;

namespace Veldetro.Core.Jams.Packets;

/// <summary>
/// A jam packet that carries only its sequence number (keep-alive and ordering).
/// </summary>
public class ControlPacket : TransientObject
{
    public ulong Sequence { get; set; }

    public PacketSendStrategy SendStrategy { get; set; }
}
