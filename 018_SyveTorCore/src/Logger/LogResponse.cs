/*
 * Response for a log upload: on a 2xx or 3xx status with an empty or "{}" body it stops without
 * parsing, and in every other case it defers to the base parser.
 */
using System.Net;
using System.Xml.Linq;
using SyveTor.Core.Tasks;

namespace SyveTor.Core.Logger
{
    public class LogResponse : BaseLpXmlResponse
    {
        public LogResponse()
        {
        }

        public override void Parse()
        {
            if (IsSuccessStatus())
            {
                if (string.IsNullOrEmpty(Content) || Content == "{}")
                {
                    return;
                }
            }

            base.Parse();
        }

        private bool IsSuccessStatus()
        {
            // OK is 200 and BadRequest is 400, so 204 counts as success while 404 does not.
            return StatusCode >= HttpStatusCode.OK && StatusCode < HttpStatusCode.BadRequest;
        }

        public override void Parse(XElement rootElement)
        {
        }
    }
}
