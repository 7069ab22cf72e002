/*
 * Gives the server tests one shared ServerFixture, with parallel runs turned off for the
 * collection, and builds the clients that call it. Client wires an HttpConnection into a new
 * context pointed at the server's URL, so the context's GraphQL requests go out as multipart POSTs
 * with an operations part, a map part and one part per upload. NewUser signs up from an anonymous
 * client and returns a client holding the new session. Refusal awaits a call that must fail with a
 * GraphException holding exactly one error, and returns that error's reason.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using IZ.Client;
using IZ.Client.Queries;
using IZ.Core;
using IZ.Core.Api;
using IZ.Core.Auth;
using IZ.Core.Auth.Args;
using IZ.Core.Contexts;
using IZ.Core.Utils;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using Veldetro.Core.Auth;
using Veldetro.Core.Types;
using Xunit;

namespace Veldetro.Tests.Server;

/// <summary>The root fields' test classes share one server.</summary>
[CollectionDefinition(nameof(ApiClients), DisableParallelization = true)]
public class ApiClientsCollection : ICollectionFixture<ServerFixture>
{
}

/// <summary>Clients of the test server: each call is sent as the client's transport sends it (multipart operations and map, session headers).</summary>
public static class ApiClients
{
    /// <summary>
    /// One installation id shared by the test clients, passed to the auth, instrument and web cam
    /// calls.
    /// </summary>
    public static readonly Installation Install = new() { ClientId = "api-tests" };

    private class HttpConnection : IHttpConnection
    {
        public IZContext Context { get; set; }

        public async IAsyncEnumerable<Response<JsonDocument>> ExecuteAsync(OperationRequest request)
        {
            // Splits the request into its JSON payload and the list of files to upload.
            var (req, uploads) = request.ToGraphRequest();
            // The map part numbers the files that have a value from 0, as the upload parts below
            // are numbered; files { "variables.file": value } give { "0": ["variables.file"] }.
            var form = new MultipartFormDataContent
            {
                { new StringContent(req.ToPayload(), Encoding.UTF8), "operations" },
                { new StringContent("{ " + string.Join(", ", request.Files.Where(f => f.Value.HasValue).Select((f, i) => $"\"{i}\": [\"{f.Key}\"]")) + " }"), "map" },
            };
            for (var i = 0; i < uploads.Count; i++)
                form.Add(new StreamContent(uploads[i].OpenReadStream()), i.ToString(), uploads[i].Name);
            var message = new HttpRequestMessage(HttpMethod.Post, Context.App.Gql) { Content = form };
            // Adds the headers the query layer builds for this context, so the identity given in
            // Client goes with each call.
            foreach (var (key, value) in ZQueries.GetHeaders(Context, null))
                message.Headers.TryAddWithoutValidation(key, value);
            using var http = new HttpClient();
            var response = await http.SendAsync(message);
            // Yields one response per request; the body is parsed as JSON whatever the HTTP
            // status, so errors are read from the JSON.
            yield return new Response<JsonDocument>(JsonDocument.Parse(await response.Content.ReadAsStringAsync()), null);
        }
    }

    /// <summary>A client of the server, signed in with the session when one is given.</summary>
    public static IZContext Client(this ServerFixture server, IZSession session = null)
    {
        var connection = new HttpConnection();
        // Registers the type map and this connection, so requests made through the context use
        // HttpConnection.
        var services = new ServiceCollection().AddSingleton<IZTypeMap>(new TuneTypeMap()).AddSingleton<IHttpConnection>(connection).BuildServiceProvider();
        // Gql is set to the fixture host's URL, so every call goes to the test server.
        var app = new ZApp("Chordzy", "127.0.0.1", ZEnvironment.Testing) { Gql = server.Host.Url };
        // The connection needs the context for the URL and the headers, so the context is set on
        // it after it is built and then returned.
        return connection.Context = new ZContext(app, services, null, new ZIdentity(session, Install.ClientId));
    }

    /// <summary>A client signed in as a new user.</summary>
    public static async Task<IZContext> NewUser(this ServerFixture server, string username)
        => server.Client(await ZContexts.BeginRequest<AuthMutation>(server.Client())
            .SignUp(new SignUpArgs { Username = username, Email = username + "@mail.example", Password = "a password" }, Install).Execute());

    /// <summary>The reason the server gave for refusing the call.</summary>
    public static async Task<string> Refusal<T>(ZTask<T> call)
        => (await Assert.ThrowsAsync<GraphException>(() => call.AsTask())).Errors.Single().Extensions.Reason;
}
