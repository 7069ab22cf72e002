using IZ.Core.Data;
using IZ.P2P.Packets;

namespace Veldetro.Core.Jams.Packets.Audio;

/// <summary>
/// One MIDI message a jam member played on one of their instruments.
/// </summary>
public class MidiPacket : TransientObject
{
    public ulong Sequence { get; set; }

    public PacketSendStrategy SendStrategy { get; set; }

    public ushort InstrumentIndex { get; set; }

    public MidiCommand Command { get; set; }

    public byte Data1 { get; set; }

    public byte Data2 { get; set; }
}
