using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;

namespace Veldetro.Core.Users.WebCams;

/// <summary>
/// A webcam the client found, sent to the server to register (or update) a <see cref="UserWebCam"/>.
/// </summary>
public class WebCamRegistration : TransientObject
{
    public string Name { get; set; }

    [OutputIgnore]
    public WebCamFlags Flags { get; set; }

    [NotMapped]
    public uint FlagVal
    {
        get => (uint)Flags;
        set => Flags = (WebCamFlags)value;
    }

    public List<WebCamResolution> Resolutions { get; set; } = new();

    public WebCamResolution Resolution { get; set; }
}
