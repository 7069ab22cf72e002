/*
 * Product bought with coins, stored in the CoinProducts table; its downloads and transactions link
 * back through their ProductId foreign keys and are fetched by the admin-only getters.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core.Auth;
using IZ.Core.Data;
using IZ.Core.Data.Attributes;
using Veldetro.Core.Files;

namespace Veldetro.Core.Coins;

/// <summary>
/// Something a user can spend coins on (e.g. a sheet music download).
/// </summary>
[Table("CoinProducts")]
public class CoinProduct : ModelId
{
    [MaxLength(128)]
    public string Title { get; set; }

    public ushort CoinCost { get; set; }

    [NotMapped, JsonIgnore]
    public string ProductCategory => Id?.Split('/')[0];

    public List<DataFile> Downloads { get; set; } = new();

    [ApiAuthorize(ZPolicy.Admin)]
    public Task<DataFile[]> GetDownloads() => ResolveArray<DataFile>(Id, nameof(Downloads), nameof(DataFile.ProductId));

    public List<CoinTransaction> Transactions { get; set; } = new();

    [ApiAuthorize(ZPolicy.Admin)]
    public Task<CoinTransaction[]> GetTransactions()
        => ResolveArray<CoinTransaction>(Id, nameof(Transactions), nameof(CoinTransaction.ProductId));
}
