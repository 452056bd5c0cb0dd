/*
 * Builds the "send-user-data" XML request for the user data server. Its URL is the module's user
 * data server address plus the request name. The body is a request element carrying the type,
 * protocol version 9 and the public id. It wraps a user-entered-personal-info element that the
 * user module fills with the questions.
 */
using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.Core.Logger;

namespace SyveTor.User.Tasks
{
    public class SendUserDataRequest : BaseLpXmlRequest
    {
        public SendUserDataRequest() : base("send-user-data")
        {
        }

        public override string Url
        {
            get
            {
                LpLogger.LOG_I("2Mira: url = " + UserModule.Instance.Model.UserDataServerAddress);
                // Joins the address and the name with a slash, so the request posts to a path
                // ending in /send-user-data.
                return UserModule.Instance.Model.UserDataServerAddress + "/" + Name;
            }
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("public-id", Engine.Instance.Credentials.PublicId.ToString());

            {
                writer.WriteStartElement("user-entered-personal-info");
                
                // The module's questions must be written between the start and end of the wrapper
                // element so they nest inside it.
                UserModule.Instance.WriteQuestions(writer);
                
                writer.WriteEndElement();
            }
            // Closes the outer request element opened at the start.
            writer.WriteEndElement();

        }
    }
}
