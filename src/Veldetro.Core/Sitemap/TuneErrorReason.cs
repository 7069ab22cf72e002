namespace Veldetro.Core.Sitemap;

/// <summary>
/// The reasons the server gives for an error (a GraphQL error's extensions.reason) that the app acts on.
/// </summary>
public enum TuneErrorReason
{
    BadRequest,
    Unauthorized,
    NotFound,
    Conflict,
    UsageCap,
}
