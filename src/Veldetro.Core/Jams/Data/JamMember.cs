/*
 * Persists one participant of a jam: a user on an installation, the jam they are a guest of, their
 * member state, the ways to connect to them and timing figures. Connection options are declared as
 * children through ApiParent with cascade delete, so they go with the member. GetUser resolves the
 * user with Required.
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
using IZ.P2P.Data;
using Veldetro.Core.Users;
using Veldetro.Core.Users.Installs;

namespace Veldetro.Core.Jams.Data;

/// <summary>
/// A user (on one installation) in a jam, with the ways others can connect to them.
/// </summary>
[Table("JamMembers")]
public class JamMember : ModelId, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User)), Observable]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

    /// <summary>
    /// Reads only the loaded User navigation property, not UserId, so it is null until User is
    /// fetched.
    /// </summary>
    [NotMapped, JsonIgnore]
    public string Name => User?.Username;

    [MaxLength(255), ForeignKey(nameof(Install))]
    public string InstallId { get; set; }

    public UserInstall Install { get; set; }

    [MaxLength(128), ForeignKey(nameof(GuestSession))]
    public string GuestSessionId { get; set; }

    public JamSession GuestSession { get; set; }

    public ushort Index { get; set; }

    public JamMemberState MemberState { get; set; }

    [ApiParent(nameof(JamConnectionOption.Member), null!, ApiDeleteBehavior.Cascade)]
    public List<JamConnectionOption> ConnectionOptions { get; set; } = new();

    /// <summary>
    /// Looks the options up by matching this member's Id against JamConnectionOption.MemberId,
    /// instead of reading the ConnectionOptions list.
    /// </summary>
    public Task<JamConnectionOption[]> GetConnectionOptions()
        => ResolveArray<JamConnectionOption>(Id, nameof(ConnectionOptions), nameof(JamConnectionOption.MemberId));

    /// <summary>
    /// Builds a new list on each read, so adding to or removing from the result leaves
    /// ConnectionOptions unchanged.
    /// </summary>
    [NotMapped, JsonIgnore]
    public List<IZP2PConnectionOption> P2PConnectionOptions => ConnectionOptions.Cast<IZP2PConnectionOption>().ToList();

    public ushort? Ping { get; set; }

    [ApiDocs("Day (of the user) the member joined on, for usage stats")]
    public uint DayNum { get; set; }

    public double MinutesConnected { get; set; }

    public DateTime CreatedAt { get; set; }

    public DateTime? ConnectedAt { get; set; }

    public DateTime? DisconnectedAt { get; set; }
}
