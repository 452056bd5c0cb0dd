/*
 * Builds the XML body of a push-received request that acknowledges one push message. A detailed
 * message is identified only by a push-id attribute on the request element. A plain one is sent as
 * a message element with timestamp, hash and its raw text in CDATA. Both kinds then append the app
 * build.
 */
using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.PushNotifications.Model;

namespace SyveTor.PushNotifications.Tasks
{
    public class PushReceivedRequest : BaseLpXmlRequest
    {
        private readonly LpPushMessage _message;

        public PushReceivedRequest(LpPushMessage message) : base("push-received")
        {
            _message = message;
        }

        protected override void WriteXml(XmlWriter writer)
        {
            string reqType = "push-received";
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", reqType);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            // In this branch the text, hash and timestamp are not sent; the server gets only the
            // push id.
            if (_message.IsDetailed())
            {
                writer.WriteAttributeString("push-id",_message.PushId.ToString());
            }
            else
            {
                writer.WriteStartElement("message");
                writer.WriteAttributeString("timestamp", _message.Timestamp.ToString());
                writer.WriteAttributeString("hash", _message.Hash);

                writer.WriteCData(_message.Message);
                writer.WriteEndElement();
            }

            writer.WriteStartElement("application");
            writer.WriteAttributeString("build", _message.Build.ToString());
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
    }
}
