/*
 * Builds an outgoing web request from a The3DsLink by copying its URL, mapping its method enum
 * onto an HttpMethod, and attaching its headers and any non-blank body as JSON.
 */
using SyveTor.Core.Logger;
using SyveTor.Core.Web;
using SyveTor.Payment.Model;
using System.Net.Http;

namespace SyveTor.Payment.Tasks
{
    public class CustomRequest : WebRequest
    {
        public override HttpMethod Method { get; }

        public override string Url { get; }

        public CustomRequest(The3DsLink customLink)
        {
            Url = customLink.Url;

            switch (customLink.Method)
            {
                case SyveTor.Payment.Model.Method.GET:
                    Method = HttpMethod.Get;
                    break;
                case SyveTor.Payment.Model.Method.POST:
                    Method = HttpMethod.Post;
                    break;
                case SyveTor.Payment.Model.Method.PUT:
                    Method = HttpMethod.Put;
                    break;
                case SyveTor.Payment.Model.Method.PATCH:
                    // PATCH is built from its method name rather than taken from a static
                    // HttpMethod property.
                    Method = new HttpMethod("PATCH");
                    break;
                case SyveTor.Payment.Model.Method.DELETE:
                    Method = HttpMethod.Delete;
                    break;
                default:
                    // Unrecognised method values are logged as a warning and fall back to GET
                    // instead of failing construction.
                    LpLogger.LOG_W($"Custom request: undefined method {customLink.Method}, method GET set like default", null);
                    Method = HttpMethod.Get;
                    break;
            }

            // Headers must not be null, since enumerating a null collection throws.
            foreach(var header in customLink.Headers)
            {
                AddHeader(header.Key, header.Value);
            }
            // A blank or whitespace-only body adds no body, and any other body is labelled as JSON
            // whatever its content.
            if (!string.IsNullOrWhiteSpace(customLink.Body))
            {
                AddBody("application/json", customLink.Body);
            }
        }
    }
}
