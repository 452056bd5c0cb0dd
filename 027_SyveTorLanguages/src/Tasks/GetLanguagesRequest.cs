using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;

namespace SyveTor.Languages.Tasks
{
    /// <summary>
    /// Get languages Request class.
    /// </summary>
    public class GetLanguagesRequest : BaseLpXmlRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetLanguagesRequest"/> class.
        /// </summary>
        public GetLanguagesRequest() : base("get-languages")
        {
        }

        #region Overrides

        /// <summary>
        /// Build the Request message to send.
        /// </summary>
        /// <param name="writer">Current XmlWriter.</param>
        protected override void WriteXml(XmlWriter writer)
        {
            // 0 means nothing has been chosen yet, so the app's configured language is sent
            // instead (e.g. a stored 0 with configured 3 sends 3).
            var defaultLanguageId = LanguagesModule.Instance.Model.LastSelectedLanguageId == 0
                ? Engine.Instance.Configuration.LanguageId
                : LanguagesModule.Instance.Model.LastSelectedLanguageId;

            writer.WriteStartElement("request");

            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            writer.WriteAttributeString("default-language-id", defaultLanguageId.ToString());

            writer.WriteEndElement();
        }
        #endregion
    }
}
