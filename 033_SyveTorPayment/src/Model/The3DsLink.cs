using System.Collections.Generic;

namespace SyveTor.Payment.Model
{
    /// <summary>
    /// The bank page a payment continues on (3-D Secure): read from the "3DsLink" object of a
    /// make-payment reply.
    /// </summary>
    public class The3DsLink
    {
        public string Url { get; set; }

        public Method Method { get; set; }

        public string Body { get; set; }

        public Dictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();
    }
}
