/*
 * Registers the cameras a client found for the current user, passes the per-camera work to
 * TuneUser.RegisterWebCams, and logs the count.
 */
using System.Collections.Generic;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using IZ.Core.Exceptions;

namespace Veldetro.Core.Users.WebCams;

public class WebCamMutation : ZMutationBase
{
    public WebCamMutation(IZContext context) : base(context)
    {
    }

    /// <summary>Registers the cameras an installation found as the user's web cams.</summary>
    public IZResult<List<UserWebCam>> RegisterWebCams(Installation install, List<WebCamRegistration> webCams) =>
        Result<List<UserWebCam>>(nameof(RegisterWebCams), async _ =>
        {
            // With no current user id, ZUnauthorizedException is thrown before anything is loaded.
            var user = await DataModelLoader.LoadRequiredModelId<TuneUser>(Context, ZContexts.CurrentUserId(Context)
                ?? throw new ZUnauthorizedException("No user to register web cams for", Context));
            // A null list is treated as empty.
            var registered = await user.RegisterWebCams(install, webCams ?? new List<WebCamRegistration>());
            ZContexts.Information(Log, "[CAM] {user} registered {count} web cams", user, registered.Count);
            return registered;
        }, install, webCams);
}
