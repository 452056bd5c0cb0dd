using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.DigitalOrdering.Tasks
{
    /// <summary>
    /// POST for the ordering processes (delivery, pick-up, eat-in...) with their zones; the body
    /// holds the client id, so request and reply are encrypted.
    /// </summary>
    public class ProcessesRequest : BaseLpJsonRequest
    {
        public override HttpMethod Method => HttpMethod.Post;

        public override string Url =>
            Engine.Instance.Configuration.Server.Combine("/digitalordering/api/v1/processes");

        public ProcessesRequest()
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
