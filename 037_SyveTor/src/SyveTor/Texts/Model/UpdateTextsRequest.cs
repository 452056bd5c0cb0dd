/*
 * Builds the body of the text-list request: a single request element carrying the request type,
 * protocol version and the client id from the current engine credentials.
 */
using System.Xml;
using JetBrains.Annotations;
using SyveTor.Core.Tasks;

namespace SyveTor.Texts.Model
{
    /// <summary>
    ///     Запрос на получение списка текстов
    /// </summary>
    public class UpdateTextsRequest : BaseLpXmlRequest
    {
        internal UpdateTextsRequest()
            : base("get-i18n") { }

        protected override void WriteXml([NotNull] XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            // The client id is read when the request is written, so credentials must already be
            // set on the engine.
            writer.WriteAttributeString("client-id", Core.Engine.Instance.Credentials.ClientId);
            writer.WriteEndElement();
        }
    }
}
