// Stand-in for the IZ framework's peer-to-peer data types: how a packet is sent and how a peer can be reached.
namespace IZ.P2P.Packets {
  public enum PacketSendStrategy : byte {
    /// <summary>Delivered, in order (resent when lost).</summary>
    Reliable = 0,
    /// <summary>Sent once; may be lost (audio, video).</summary>
    Unreliable = 1,
    /// <summary>Sent once; only the newest of a stream counts.</summary>
    UnreliableSequenced = 2,
  }
}

namespace IZ.P2P.Data {
  public enum ZP2PAccessibility : byte {
    Unknown = 0,
    /// <summary>Reachable on the local network.</summary>
    Local = 1,
    /// <summary>Reachable from the internet.</summary>
    Public = 2,
    /// <summary>Reachable only through a relay.</summary>
    Relayed = 3,
  }

  /// <summary>One address at which a peer can be reached.</summary>
  public interface IZP2PConnectionOption {
  }
}
