/*
 * Reads the transaction id and checkout URL from the JSON that the token transaction call returns.
 */
using SyveTor.Core.Exceptions;
using SyveTor.Core.Tasks;
using Newtonsoft.Json.Linq;

namespace SyveTor.Payment.Gates.FreedomPayGate
{
	public class CreateTransactionIdResponse : BaseLpJsonResponse
	{
		public string TransactionId { get; set; }
		public string CheckoutUrl { get; set; }

		public CreateTransactionIdResponse()
		{
		}

		protected override void ParseJson(JObject jsonRoot)
		{
			// Both keys must be present, because a missing key makes the indexer return null and
			// ToString then throws.
			TransactionId = jsonRoot["TransactionId"].ToString();
			CheckoutUrl = jsonRoot["CheckoutUrl"].ToString();
		}
	}
}
