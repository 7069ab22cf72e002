// Stand-in for the IZ framework's peer packet serializer: only registered as a service; nothing sends peer packets.
namespace IZ.P2P.Packets;

public interface IZPacketSerializer {
}

public class MessagePacketSerializer : IZPacketSerializer {
}
