using IZ.Core.Contexts;
using IZ.Core.Storage;

namespace Veldetro.Client;

/// <summary>
/// A client app's settings (appsettings.game.json): where the server is; the app adds its storage.
/// </summary>
public class TuneClientAppSettings : IZAppSettings
{
    /// <summary>Base url of the web site and api server.</summary>
    public string Url { get; set; }

    /// <summary>Url of the GraphQL endpoint (default: Url + "/graphql").</summary>
    public string Gql { get; set; }

    public ApplicationStorage Storage { get; set; }
}
