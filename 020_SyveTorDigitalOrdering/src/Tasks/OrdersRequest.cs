/*
 * Posts a JSON body holding only the client id to the orders endpoint, with the request's
 * Encrypted and Decrypted flags switched on.
 */
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.DigitalOrdering.Tasks
{
    public class OrdersRequest : BaseLpJsonRequest
    {
        public override HttpMethod Method => HttpMethod.Post;

        public override string Url =>
            Engine.Instance.Configuration.Server.Combine("/digitalordering/api/v1/orders");

        public OrdersRequest()
        {
            Encrypted = true;
            Decrypted = true;
        }

        protected override void WriteJson()
        {
            JObject.Add("clientId", Engine.Instance.Credentials.ClientId);
        }
    }
}
