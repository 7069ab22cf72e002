using IZ.Core.Auth;
using IZ.Core.Data;

namespace Veldetro.Client.Config;

/// <summary>
/// What a client tells the program that hosts it about its state: the installation and the stored session.
/// </summary>
public class TuneClientBridgeOptions : TransientObject
{
    public Installation Install { get; set; }

    public StoredSession Session { get; set; }
}

/// <summary>The options sent to the web page (browser) that wraps the app.</summary>
public class TuneBrowserWrapperOptions : TuneClientBridgeOptions
{
}
