using IZ.Core.Data;
using IZ.P2P.Packets;

namespace Veldetro.Core.Jams.Packets.Video;

/// <summary>
/// A WebRTC ICE candidate for a jam member's video.
/// </summary>
public class IceCandidatePacket : TransientObject
{
    public ulong Sequence { get; set; }

    public PacketSendStrategy SendStrategy { get; set; }

    public string Candidate { get; set; }

    public string SdpMid { get; set; }

    public int? SdpMLineIndex { get; set; }
}
