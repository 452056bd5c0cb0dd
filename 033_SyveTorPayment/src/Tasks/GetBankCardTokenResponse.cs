/*
 * Reads the card token from the "token" key of a get-bank-card-token reply.
 */
using Newtonsoft.Json.Linq;
using SyveTor.Core.Tasks;

namespace SyveTor.Payment.Tasks
{
    public class GetBankCardTokenResponse : BaseLpJsonResponse
    {
        internal string Token { get; private set; }

        protected override void ParseJson(JObject jsonRoot)
        {
            Token = (string)jsonRoot["token"];
        }
    }
}
