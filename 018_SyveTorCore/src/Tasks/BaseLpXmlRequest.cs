using System.IO;
using System.Net.Http;
using System.Text;
using System.Xml;
using SyveTor.Core.Web;

namespace SyveTor.Core.Tasks
{
    /// <summary>
    /// An XML request of the main protocol: posted to the server's URL followed by the request
    /// name, with the document that WriteXml writes as its body.
    /// </summary>
    public abstract class BaseLpXmlRequest : BaseLpWebRequest
    {
        public string Name { get; }

        protected BaseLpXmlRequest(string name)
        {
            Name = name;
        }

        public override HttpMethod Method => HttpMethod.Post;

        public override string Url => Engine.Instance.Configuration.Server.Combine(Name);

        public override WebDataFormat RequestFormat => WebDataFormat.Xml;

        public override string GenerateBody()
        {
            var builder = new StringBuilder();
            using (var writer = XmlWriter.Create(new StringWriter(builder), new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                WriteXml(writer);
            }

            return builder.ToString();
        }

        protected abstract void WriteXml(XmlWriter writer);

        /// <summary>
        /// The device's identifiers: the last client id this device had (none on a first
        /// install) and what the platform writes.
        /// </summary>
        protected void WriteDeviceIdentifiersElement(XmlWriter writer, string lastClientId)
        {
            writer.WriteStartElement("device-identifiers");
            if (!string.IsNullOrEmpty(lastClientId))
            {
                writer.WriteElementString("last-client-id", lastClientId);
            }

            Engine.Instance.Platform.WritePlatformIdentifiers(writer);
            writer.WriteEndElement();
        }
    }
}
