/*
 * Stores one event of a jam, typed by JamMessageType and tied to its jam by SessionId and,
 * optionally, to a member. JamSubscription hands these rows out one at a time, ordered by Id with
 * ordinal string comparison. GetMember resolves with Optional, whereas GetSession uses Required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Data;

namespace Veldetro.Core.Jams.Data;

/// <summary>
/// A change in a jam sent to its members.
/// </summary>
[Table("JamMessages")]
public class JamMessage : ModelId, ICreatedAt
{
    public JamMessageType Type { get; set; }

    [MaxLength(128), ForeignKey(nameof(Session))]
    public string SessionId { get; set; }

    public JamSession Session { get; set; }

    public Task<JamSession> GetSession() => ResolveLocalId<JamSession>(nameof(Session)).Required();

    [MaxLength(128), ForeignKey(nameof(Member))]
    public string MemberId { get; set; }

    public JamMember Member { get; set; }

    public Task<JamMember> GetMember() => ResolveLocalId<JamMember>(nameof(Member)).Optional();

    /// <summary>
    /// Each flag tests a single message type, so a message with Type None has both flags false.
    /// </summary>
    [NotMapped, JsonIgnore]
    public bool IsNewMember => Type == JamMessageType.MemberJoined;

    [NotMapped, JsonIgnore]
    public bool IsSessionClosed => Type == JamMessageType.SessionClosed;

    public DateTime CreatedAt { get; set; }
}
