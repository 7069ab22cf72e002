/*
 * Stores each webcam a user registered on one installation, matched by user, install and device
 * name. Resolutions are kept as packed strings, and Resolution and Resolutions parse and format
 * them through WebCamResolution on every access. UpsertUserWebCam either creates the row with a
 * generated id or stamps UpdatedAt, then replaces the flags and resolutions from the registration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Users.Installs;

namespace Veldetro.Core.Users.WebCams;

/// <summary>
/// A webcam of a user, per installation.
/// </summary>
[Table("WebCams")]
public class UserWebCam : ModelId, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

    [MaxLength(255), ForeignKey(nameof(Install))]
    public string InstallId { get; set; }

    public UserInstall Install { get; set; }

    public string DeviceName { get; set; }

    public ushort Index { get; set; }

    [OutputIgnore]
    public WebCamFlags Flags { get; set; }

    [NotMapped]
    public uint FlagVal
    {
        get => (uint)Flags;
        set => Flags = (WebCamFlags)value;
    }

    [ApiDocs("The resolution in use, packed as WxH@N/D")]
    public string ResolutionStr { get; set; }

    [NotMapped]
    public WebCamResolution Resolution
    {
        // A new object is parsed on each read, so changing its fields does not change
        // ResolutionStr; assign the property to store a change. Assigning null stores null.
        get => WebCamResolution.Parse(ResolutionStr);
        set => ResolutionStr = value?.ToString();
    }

    [ApiDocs("The resolutions available, packed as WxH@N/D separated by commas")]
    public string ResolutionsArr { get; set; }

    [NotMapped]
    public List<WebCamResolution> Resolutions
    {
        // Null or empty text reads as an empty list; otherwise each comma-separated item is
        // parsed, so "1280x720@30/1,640x480@30/1" gives two entries. The list is rebuilt on every
        // read.
        get => string.IsNullOrEmpty(ResolutionsArr)
            ? new List<WebCamResolution>()
            : ResolutionsArr.Split(',').Select(WebCamResolution.Parse).ToList();
        // Assigning null stores null, while an empty list stores an empty string; both read back
        // as an empty list.
        set => ResolutionsArr = value == null ? null : string.Join(",", value.Select(r => r.ToString()));
    }

    public DateTime CreatedAt { get; set; }

    public DateTime? UpdatedAt { get; set; }

    /// <summary>
    /// Finds the user's webcam with this name on this installation, creating it if needed, and updates it.
    /// </summary>
    public static Task<UserWebCam> UpsertUserWebCam(TuneUser user, UserInstall install, WebCamRegistration reg)
    {
        var context = user.Context;
        var userId = user.Id;
        var installId = install.Id;
        var name = reg.Name;
        // Cameras are matched by name alone, with no disambiguator as instruments have.
        return DataModelLoader.UpsertModel(context, context.QueryFor<UserWebCam>()
                .Filter(w => w.UserId == userId && w.InstallId == installId && w.DeviceName == name),
            (w, state) =>
            {
                if (state == DataState.Created)
                {
                    w.Id = ModelId.CreateChildId(installId, ModelId.GenerateId(8));
                    w.User = user;
                    w.UserId = userId;
                    w.Install = install;
                    w.InstallId = installId;
                    w.DeviceName = name;
                    w.CreatedAt = ZEnv.Now;
                    user.WebCams.Add(w);
                }
                else
                {
                    w.UpdatedAt = ZEnv.Now;
                }
                // Unlike instruments, all flags are replaced by the registration's flags.
                w.Flags = reg.Flags;
                w.Resolutions = reg.Resolutions;
                w.Resolution = reg.Resolution;
                return Task.CompletedTask;
            });
    }
}
