/*
 * Builds the POST request that asks the server for legal document info, sending the partner id and
 * the user's public id.
 */
using System.Net.Http;
using Newtonsoft.Json.Linq;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.Legal.Model
{
	public class GetLegalInfoRequest : BaseLpJsonRequest
	{
		public override HttpMethod Method => HttpMethod.Post;

		public override string Url => Engine.Instance.Configuration.Server.Combine("/legal/documents/info");

		protected override void WriteJson()
		{
			JObject.Add("partnerId", Engine.Instance.Configuration.PartnerId);
			JObject.Add("publicId", Engine.Instance.Credentials.PublicId);
		}
	}
}
