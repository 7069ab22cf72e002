// Stand-in for the IZ framework's peer packet serializer: packets to bytes and back, with MessagePack (no attributes needed).
using MessagePack;
using MessagePack.Resolvers;

namespace IZ.P2P.Packets;

public interface IZPacketSerializer {
  byte[] Serialize<T>(T packet);

  T Deserialize<T>(byte[] data);
}

public class MessagePacketSerializer : IZPacketSerializer {
  private static readonly MessagePackSerializerOptions Options = ContractlessStandardResolver.Options;

  public byte[] Serialize<T>(T packet) => MessagePackSerializer.Serialize(packet, Options);

  public T Deserialize<T>(byte[] data) => MessagePackSerializer.Deserialize<T>(data, Options);
}
