/*
 * Builds the approve call: the client id and order id go in a JSON body posted to the server's
 * approve path.
 */
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.DigitalOrdering.Tasks
{
    /// <summary>
    /// POST that approves (confirms) a paid order, which then gets its queue number.
    /// </summary>
    public class ApproveRequest : BaseLpJsonRequest
    {
        private readonly int _orderId;

        public override HttpMethod Method => HttpMethod.Post;

        public override string Url =>
            Engine.Instance.Configuration.Server.Combine("/digitalordering/api/v1/approve");

        public ApproveRequest(int orderId)
        {
            _orderId = orderId;
            // The body is sent encrypted and the reply is decrypted, as ProcessesRequest also
            // does.
            Encrypted = true;
            Decrypted = true;
        }

        protected override void WriteJson()
        {
            JObject.Add("clientId", Engine.Instance.Credentials.ClientId);
            JObject.Add("orderId", _orderId);
        }
    }
}
