/*
 * Stores one way to reach a jam member. It implements IZP2PConnectionOption so that JamMember can
 * hand its rows out as peer-to-peer options, and MemberId links back to the member.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;
using IZ.P2P.Data;

namespace Veldetro.Core.Jams.Data;

/// <summary>
/// One address at which a jam member can be reached.
/// </summary>
[Table("JamConnectionOptions")]
public class JamConnectionOption : ModelId, IZP2PConnectionOption
{
    [MaxLength(128), ForeignKey(nameof(Member))]
    public string MemberId { get; set; }

    public JamMember Member { get; set; }

    public ZP2PAccessibility Accessibility { get; set; }

    [MaxLength(64)]
    public string ContentType { get; set; }

    [MaxLength(255)]
    public string IpAddress { get; set; }

    public ushort PortNumber { get; set; }
}
