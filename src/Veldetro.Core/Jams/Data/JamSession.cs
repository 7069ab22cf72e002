/*
 * Persists a jam that is looked up by its indexed Key. HostId points to the host, and guests,
 * links and messages are children that cascade on delete. Members joins the host and the guests
 * for counting and display, and ToString reports that count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Jams.Data;

/// <summary>
/// A jam: a host and guests who play together, joined by its key.
/// </summary>
[Table("JamSessions")]
[ApiIndex(nameof(Key))]
public class JamSession : ModelId, ICreatedAt
{
    [MaxLength(32)]
    public string Key { get; set; }

    [MaxLength(64), ApiDocs("The kind of jam")]
    public string Discriminator { get; set; }

    [MaxLength(128), ForeignKey(nameof(Host))]
    public string HostId { get; set; }

    public JamMember Host { get; set; }

    public Task<JamMember> GetHost() => ResolveLocalId<JamMember>(nameof(Host)).Required();

    [ApiParent(nameof(JamMember.GuestSession), null!, ApiDeleteBehavior.Cascade)]
    public List<JamMember> Guests { get; set; } = new();

    /// <summary>
    /// Finds guests by matching this session's Id against JamMember.GuestSessionId.
    /// </summary>
    public Task<JamMember[]> GetGuests() => ResolveArray<JamMember>(Id, nameof(Guests), nameof(JamMember.GuestSessionId));

    /// <summary>
    /// The host comes first, then the guests in list order, and only loaded objects count. With two
    /// guests and Host not loaded the result has 2 members; with Host loaded it has 3.
    /// </summary>
    [NotMapped, JsonIgnore]
    public List<JamMember> Members => (Host == null ? Guests : Guests.Prepend(Host)).ToList();

    [ApiParent(nameof(JamMemberLink.Session), null!, ApiDeleteBehavior.Cascade)]
    public List<JamMemberLink> Links { get; set; } = new();

    public Task<JamMemberLink[]> GetLinks() => ResolveArray<JamMemberLink>(Id, nameof(Links), nameof(JamMemberLink.SessionId));

    [ApiParent(nameof(JamMessage.Session), null!, ApiDeleteBehavior.Cascade)]
    public List<JamMessage> Messages { get; set; } = new();

    public DateTime CreatedAt { get; set; }

    public DateTime? OpenedAt { get; set; }

    public DateTime? ClosedAt { get; set; }

    public override string ToString() => $"<Jam#{Id} {Key} {Members.Count} members />";
}
