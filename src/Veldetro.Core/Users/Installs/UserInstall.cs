/*
 * Records each app installation a user runs, one row per user and client id. UpsertUserInstall
 * finds the row by user and client id through DataModelLoader.UpsertModel. Only when the row is
 * created does it fill the identity fields and add the row to the user's Installs. On every call
 * it copies the device details from the Installation, and it stamps UpdatedAt only for an existing
 * row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;

namespace Veldetro.Core.Users.Installs;

/// <summary>
/// One installation of the app (a client id) used by a user.
/// </summary>
[Table("Installs")]
public class UserInstall : ModelId, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    [MaxLength(128)]
    public string ClientId { get; set; }

    public DeviceType DeviceType { get; set; }

    public string Name { get; set; }

    public string Model { get; set; }

    public string Os { get; set; }

    public string Version { get; set; }

    public uint LaunchNumber { get; set; }

    public DateTime CreatedAt { get; set; }

    public DateTime? UpdatedAt { get; set; }

    /// <summary>
    /// Finds the user's install with the installation's client id, creating it if needed, and updates it.
    /// </summary>
    public static Task<UserInstall> UpsertUserInstall(TuneUser user, Installation install)
    {
        // The user id and client id are copied into locals so the filter and the callback close
        // over plain strings rather than the objects.
        var context = user.Context;
        var userId = user.Id;
        var clientId = install.ClientId;
        return DataModelLoader.UpsertModel(context, context.QueryFor<UserInstall>()
                .Filter(i => i.UserId == userId && i.ClientId == clientId),
            (i, state) =>
            {
                if (state == DataState.Created)
                {
                    // The id is built from the user id and client id rather than generated.
                    i.Id = ModelId.CreateChildId(userId, clientId);
                    i.User = user;
                    i.UserId = userId;
                    i.ClientId = clientId;
                    i.CreatedAt = ZEnv.Now;
                    user.Installs.Add(i);
                }
                else
                {
                    // CreatedAt keeps its value from the first insert; only UpdatedAt moves on
                    // later calls.
                    i.UpdatedAt = ZEnv.Now;
                }
                // These device details are overwritten on both paths, so the row reflects the
                // latest call.
                i.DeviceType = install.DeviceType;
                i.Name = install.Name;
                i.Model = install.Model;
                i.Os = install.Os;
                i.Version = install.Version;
                i.LaunchNumber = install.LaunchNumber;
                return Task.CompletedTask;
            });
    }

    public override string ToString() => $"<Install#{Id} {Name} {Os} v{Version} />";
}
