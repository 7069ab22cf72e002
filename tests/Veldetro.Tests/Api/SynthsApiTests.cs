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
using IZ.Core.Contexts;
using IZ.Server;
using Microsoft.Extensions.DependencyInjection;
using StrawberryShake;
using Veldetro.Core.Songs;
using Veldetro.Core.Synths;
using Veldetro.Core.Types;
using Xunit;

namespace Veldetro.Tests.Api;

public class SynthsApiTests {
  /// <summary>Posts an operation as the client's GraphQL transport does: multipart operations and map, session headers.</summary>
  private class HttpConnection : IHttpConnection {
    public IZContext Context { get; set; }

    public async IAsyncEnumerable<Response<JsonDocument>> ExecuteAsync(OperationRequest request) {
      var (req, _) = request.ToGraphRequest();
      var form = new MultipartFormDataContent {
        { new StringContent(req.ToPayload(), Encoding.UTF8), "operations" },
        { new StringContent("{ }"), "map" },
      };
      var message = new HttpRequestMessage(HttpMethod.Post, Context.App.Gql) { Content = form };
      foreach (var (key, value) in ZQueries.GetHeaders(Context, null)) message.Headers.TryAddWithoutValidation(key, value);
      using var http = new HttpClient();
      var response = await http.SendAsync(message);
      yield return new Response<JsonDocument>(JsonDocument.Parse(await response.Content.ReadAsStringAsync()), null);
    }
  }

  [Fact]
  public async Task SynthsComeBackWithTheValuesTheServerStored() {
    var typeMap = new TuneTypeMap();
    var root = new ZRootContext(new ZApp("Chordzy", "127.0.0.1", ZEnvironment.Testing), new ServiceCollection().BuildServiceProvider());
    var grand = new InstrumentSynthesizer { Id = "grand", Name = "Stereo Grand", PublicOrder = 1, InstrumentCategory = InstrumentCategory.Piano };
    grand.Sections.Add(new InstrumentSynthSection { Id = "grand-0", Synth = grand, SynthId = "grand", SynthFileId = "GeneralUserGS-000-000-Stereo_Grand" });
    var hidden = new InstrumentSynthesizer { Id = "hidden", Name = "Removed", PublicOrder = -1, InstrumentCategory = InstrumentCategory.Piano };
    await root.Data.AddAsync(new List<InstrumentSynthesizer> { grand, hidden });
    await root.Data.SaveAsync();

    await using var host = new ZApiHost(root, typeMap, new ZApiHostSettings { Port = 0 });
    await host.StartAsync();
    var connection = new HttpConnection();
    var services = new ServiceCollection().AddSingleton<IZTypeMap>(typeMap).AddSingleton<IHttpConnection>(connection).BuildServiceProvider();
    var clientApp = new ZApp("Chordzy", "127.0.0.1", ZEnvironment.Testing) { Gql = host.Url };
    var client = connection.Context = new ZContext(clientApp, services, null, new ZIdentity { ClientId = "test-install" });

    var synths = await ZContexts.BeginRequest<SynthQuery>(client).GetSynths().Execute();

    var synth = Assert.Single(synths);
    Assert.NotSame(grand, synth);
    Assert.Equal(("grand", "Stereo Grand", (short)1, InstrumentCategory.Piano), (synth.Id, synth.Name, synth.PublicOrder, synth.InstrumentCategory));
    Assert.Equal("GeneralUserGS-000-000-Stereo_Grand", Assert.Single(synth.Sections).SynthFileId);
    Assert.Same(client, synth.Context);
  }
}
