using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;
using SyveTor.Languages.Model;

namespace SyveTor.Languages.Tasks
{
    /// <summary>
    /// ChangeLanguageRequest class
    /// </summary>
    public class ChangeLanguageRequest : BaseLpXmlRequest
    {
        #region Constants and Definitions

        private int _id;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeLanguageRequest"/> class.
        /// </summary>
        /// <param name="id">Language.</param>
        public ChangeLanguageRequest(int id) : base("change-language")
        {
            // Stored here and written into the request when the body is built.
            _id = id;
        }

        #region Overrides

        /// <summary>
        /// Build the Request message to send.
        /// </summary>
        /// <param name="writer">Current XmlWriter.</param>
        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");

            writer.WriteAttributeString("type", Name);
            // Sent as a fixed value on every request; the server reads the message with this
            // protocol version.
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            // Formatted with the current culture; plain integer ids format the same way
            // everywhere.
            writer.WriteAttributeString("chosen-language-id", _id.ToString());

            writer.WriteEndElement();
        }

        #endregion
    }
}
