/*
 * Parses the change-city reply by replacing the engine's credentials with the public and client
 * ids the server returns, then saving engine state. Request builders read that client id, so later
 * requests carry the new one.
 */
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Auth;
using SyveTor.Core.Tasks;

namespace SyveTor.Cities.Tasks
{
    public class ChangeCityResponse : BaseLpXmlResponse
    {
        public override void Parse(XElement rootElement)
        {
            Engine.Instance.Credentials = new Credentials
            {
                PublicId = System.Convert.ToInt32(rootElement.GetAttributeValue("public-client-id")),
                ClientId = rootElement.GetAttributeValue("client-id")
            };
            Engine.Instance.Save();
        }
    }
}
