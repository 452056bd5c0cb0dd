/*
 * Builds a GET request to the payment server's gate/ngenius/enroll path. The reference token,
 * outlet, partner id and client public id are all sent as query parameters.
 */
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;

namespace SyveTor.Payment.Gates.NGeniusGate
{
    public class SendRefNumberRequest : BaseLpWebRequest
    {
        public override HttpMethod Method => HttpMethod.Get;

        public override string Url => PaymentModule.Instance.Model.PaymentServerUrl + "gate/ngenius/enroll";

        public override WebDataFormat RequestFormat => WebDataFormat.FORM;

        public SendRefNumberRequest(string token, string outlet)
        {
            AddQuery("ref", token);
            AddQuery("outlet", outlet);
            AddQuery("partner", Engine.Instance.Configuration.PartnerId.ToString());
            AddQuery("client", Engine.Instance.Credentials.PublicId.ToString());
        }

        /// <summary>
        /// The body is null because every value travels in the query string.
        /// </summary>
        public override string GenerateBody() => null;
    }
}
