// Stand-in for the IZ framework's navigation types: sitemap images and schema.org items (JSON-LD) of web pages.
using System.Text.Json.Serialization;
using IZ.Core.Data;

namespace IZ.Core.Navigation {
  /// <summary>An image that a sitemap lists.</summary>
  public interface ISitemapImage { }

  /// <summary>The base of an app's sitemap (the pages a deep link can open).</summary>
  public abstract class Sitemap { }
}

namespace IZ.Core.Navigation.SchemaOrg {
  public class SchemaItemJson : TransientObject {
    [JsonPropertyName("@type")]
    public string Type { get; set; }

    [JsonPropertyName("@id")]
    public string Id { get; set; }

    public string Name { get; set; }

    public string Url { get; set; }

    public string Image { get; set; }

    public string Description { get; set; }

    public SchemaItemJson IsPartOf { get; set; }

    /// <summary>Makes the item part of the web site at the url.</summary>
    public SchemaItemJson AsPartOf(string url, string name) {
      IsPartOf = new SchemaItemJson { Context = Context, Type = "WebSite", Id = url, Url = url, Name = name };
      return this;
    }
  }
}
