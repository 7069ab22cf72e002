/*
 * Describes CoinTransactionType to the type map under one name for both output and input, passing
 * two flags and a zero byte, and its own constructor loads no properties or methods.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Veldetro.Core.Coins;


namespace Veldetro.Core.Types.Objects
{
	public class CoinTransactionTypeObjectDescriptor : IZ.Core.Api.Types.ZObjectDescriptor
	{
		public CoinTransactionTypeObjectDescriptor(IZ.Core.Api.IZTypeMap typeMap)
			: base(typeMap, "CoinTransactionType", "CoinTransactionType", typeof(Veldetro.Core.Coins.CoinTransactionType), false, true,  (byte)0)

		{
		}
	}
}
