/*
 * Ledger entry of coins moving to or from a user, with an optional product and an external
 * reference. Reward builds a positive entry, adds the amount to the user's balance and the entry
 * to the user's transaction list in memory, then hands the entry to the context's data store
 * through AddAsync.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using IZ.Core;
using IZ.Core.Auth;
using IZ.Core.Contexts;
using IZ.Core.Data;
using Veldetro.Core.Users;

namespace Veldetro.Core.Coins;

/// <summary>
/// Coins a user received (positive) or spent (negative); the user's balance is kept in <see cref="TuneUser.Coins"/>.
/// </summary>
[Table("CoinTransactions")]
public class CoinTransaction : ModelId, IAmOwned<TuneUser>, ICreatedAt
{
    [MaxLength(255), ForeignKey(nameof(User))]
    public string UserId { get; set; }

    public TuneUser User { get; set; }

    public Task<TuneUser> GetUser() => ResolveLocalId<TuneUser>(nameof(User)).Required();

    public CoinTransactionType TransactionType { get; set; }

    public int CoinAmount { get; set; }

    [NotMapped, JsonIgnore]
    public bool IsReceive => CoinAmount > 0;

    [NotMapped, JsonIgnore]
    public bool IsSpend => CoinAmount < 0;

    [MaxLength(128), ForeignKey(nameof(Product))]
    public string ProductId { get; set; }

    public CoinProduct Product { get; set; }

    /// <summary>
    /// Optional because a reward sets no product, leaving ProductId null.
    /// </summary>
    public Task<CoinProduct> GetProduct() => ResolveLocalId<CoinProduct>(nameof(Product)).Optional();

    [MaxLength(255)]
    public string ExternalId { get; set; }

    public DateTime CreatedAt { get; set; }

    /// <summary>
    /// Gives a user coins for something done (e.g. passing a lesson challenge, by its id).
    /// </summary>
    public static async Task<CoinTransaction> Reward(TuneUser user, CoinTransactionType type, ushort coins, string externalId)
    {
        // The id is built as a child of the user's id, with a part from GenerateId(16).
        var transaction = new CoinTransaction
        {
            Context = user.Context,
            Id = CreateChildId(user.Id, GenerateId(16)),
            User = user,
            UserId = user.Id,
            TransactionType = type,
            CoinAmount = coins,
            ExternalId = externalId,
            CreatedAt = ZEnv.Now
        };
        // The balance and the in-memory list change together with the new row, e.g. a reward of
        // 120 on a balance of 30 leaves 150.
        user.Coins += coins;
        user.CoinTransactions.Add(transaction);
        await user.Context.Data.AddAsync(transaction);
        // Logs the amount, type and external id of each reward.
        ZContexts.Information(user.Log, "[COINS] {user} +{coins} for {type} {id}", user.Id, coins, type, externalId);
        return transaction;
    }

    public override string ToString() => $"<CoinTransaction#{Id} {TransactionType} {CoinAmount} />";
}
