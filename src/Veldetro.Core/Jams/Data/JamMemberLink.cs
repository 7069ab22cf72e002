/*
 * A directed link from one member of a jam session to another, with the latest reported ping. The
 * jam mutations reuse the row for an existing from/to pair and set UpdatedAt on each later report.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;

namespace Veldetro.Core.Jams.Data;

/// <summary>
/// The connection from one jam member to another.
/// </summary>
[Table("JamMemberLinks")]
public class JamMemberLink : ModelId, ICreatedAt
{
    [MaxLength(128), ForeignKey(nameof(Session))]
    public string SessionId { get; set; }

    public JamSession Session { get; set; }

    [MaxLength(128), ForeignKey(nameof(FromMember))]
    public string FromMemberId { get; set; }

    public JamMember FromMember { get; set; }

    [MaxLength(128), ForeignKey(nameof(ToMember))]
    public string ToMemberId { get; set; }

    public JamMember ToMember { get; set; }

    /// <summary>
    /// Milliseconds, clamped to 0–65535 by the mutation that writes it.
    /// </summary>
    public ushort? Ping { get; set; }

    public DateTime CreatedAt { get; set; }

    public DateTime? UpdatedAt { get; set; }
}
