/*
 * Seeds coin products from a JSON file under the app's asset directory: each deserialized product
 * is wrapped in a stub keyed by its own Id, and the DataSeed base receives that list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using IZ.Core.Data.Seeds;
using IZ.Core.Json;

namespace Veldetro.Core.Coins.Seed;

public class CoinProductStub : DataStubId<CoinProduct>
{
    /// <summary>
    /// The stub's key is the product's own Id.
    /// </summary>
    public CoinProductStub(CoinProduct product) : base(product.Id, product)
    {
    }
}

/// <summary>
/// What coins buy: <c>&lt;AssetDirectory&gt;/coins/products.json</c>, a list of products (id, title, coin cost).
/// </summary>
public class CoinProductSeed : DataSeed<CoinProduct, CoinProductStub>
{
    public static string ProductsPath => Path.Combine("coins", "products.json");

    protected override Task<List<CoinProductStub>> GetStubs()
    {
        var path = Path.Combine(Context.App.Storage.Assets.AssetDirectory, ProductsPath);
        // A missing file yields an empty list, so nothing is seeded and nothing fails.
        var products = File.Exists(path)
            ? ZJson.DeserializeObject<List<CoinProduct>>(Context, File.ReadAllText(path))
            : new List<CoinProduct>();
        return Task.FromResult(products.Select(p => new CoinProductStub(p)).ToList());
    }
}
