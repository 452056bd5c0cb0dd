/*
 * Builds a POST to the gate's CreateTokenTransaction endpoint, with a JSON body holding the gate's
 * terminal and store ids and a token request.
 */
using SyveTor.Core.Tasks;
using SyveTor.Core.Utility;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace SyveTor.Payment.Gates.FreedomPayGate
{
	public class CreateTransactionIdRequest : BaseLpJsonRequest
	{
		private readonly FreedomPay _gate;

		public override HttpMethod Method => HttpMethod.Post;

		public override string Url => $"{_gate.Url}/CreateTokenTransaction";

		public CreateTransactionIdRequest(FreedomPay gate)
		{
			_gate = gate;
		}

		/// <summary>
		/// Adds fields to the JObject that the base request class supplies, using values read from
		/// the gate.
		/// </summary>
		protected override void WriteJson()
		{
			JObject.Add("TerminalId", _gate.TerminalId);
			JObject.Add("StoreId", _gate.StoreId);
			JObject.Add("RequestToken", true);
			JObject.Add("TokenType", 6);
		}
	}
}
