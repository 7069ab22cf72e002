/*
 * Reason coins moved; Unknown (0) is the unset default.
 */
namespace Veldetro.Core.Coins;

public enum CoinTransactionType
{
    Unknown = 0,
    Purchase,
    Spend,
    Lesson,
}
