/*
 * Builds the GET request for the tiers endpoint and sends the client id in a Client-Login header
 * added at construction.
 */
using System.Net.Http;

using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.Content;

using static SyveTor.Core.Engine;

namespace SyveTor.TieredLoyalty.Model
{
	public class TieredLoyaltyV2Request : BaseLpJsonRequest
	{
		public override HttpMethod Method => HttpMethod.Get;

        public override string Url => Instance.Configuration.Server.Combine("/v1/tiers");

        public TieredLoyaltyV2Request()
        {
			AddHeader("Client-Login", Instance.Credentials.ClientId);
        }

        /// <summary>
        /// Empty because a GET sends no JSON body.
        /// </summary>
        protected override void WriteJson()
        {
        }
	}
}
