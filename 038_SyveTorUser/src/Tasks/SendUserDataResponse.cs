/*
 * Reads the reply to the user data request into Accepted.
 */
using System;
using SyveTor.Core.Tasks;

namespace SyveTor.User.Tasks
{
    public class SendUserDataResponse : BaseLpXmlResponse
    {
        public bool Accepted { get; set; }

        public override void Parse(System.Xml.Linq.XElement rootElement)
        {
            string result = rootElement.GetAttributeValue("accepted");

            // Convert.ToBoolean accepts "true" or "false" in any case, returns false for null, and
            // throws FormatException on other text.
            Accepted = Convert.ToBoolean(result);
        }
    }
}
