namespace Veldetro.Client;

/// <summary>
/// The app's typed api client, a service of the client (named by ZenjectServiceProvider).
/// The calls themselves are the resolvers' IZResult.Execute, sent through the IHttpConnection.
/// </summary>
public interface ITuneQuery
{
}
