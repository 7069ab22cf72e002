using System.Text.Json.Serialization;
using IZ.Core.Data;
using IZ.P2P.Packets;

namespace Veldetro.Core.Jams.Packets.Audio;

/// <summary>
/// A block of audio samples from one of a jam member's instruments.
/// </summary>
public class WavePacket : TransientObject
{
    public ulong Sequence { get; set; }

    public PacketSendStrategy SendStrategy { get; set; }

    public ushort InstrumentIndex { get; set; }

    /// <summary>
    /// Number of interleaved channels in <see cref="Data"/>.
    /// </summary>
    public ushort ChannelNumber { get; set; }

    public byte[] Data { get; set; }

    [JsonIgnore]
    public bool IsMono => ChannelNumber == 1;

    [JsonIgnore]
    public bool IsStereo => ChannelNumber == 2;
}
