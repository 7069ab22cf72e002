using IZ.Core.Data;
using IZ.P2P.Packets;

namespace Veldetro.Core.Jams.Packets.Video;

/// <summary>
/// A WebRTC session description offered for a jam member's video.
/// </summary>
public class IceOfferPacket : TransientObject
{
    public ulong Sequence { get; set; }

    public PacketSendStrategy SendStrategy { get; set; }

    public string Sdp { get; set; }

    public int Width { get; set; }

    public int Height { get; set; }
}
