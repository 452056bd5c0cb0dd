/*
 * Builds the XML body of the "register" request from platform, application and partner data, and
 * parses the server's reply. On an accepted reply, Parse stores the first-install data on the
 * Engine model, replaces Engine.Instance.Credentials, and then hands the root element to every
 * IRegisterHandler module, so handlers run after the new credentials are in place. A rejected
 * reply only captures the reason text.
 */
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;
using System;
using System.Xml;
using System.Xml.Linq;

namespace SyveTor.Core.Auth
{
    /// <summary>
    /// Register request.
    /// </summary>
    public class RegisterRequest : BaseLpXmlRequest
    {
        /// <summary>
        /// Passed to WriteDeviceIdentifiersElement so that the previous client id is included among
        /// the hardware identifiers.
        /// </summary>
        private readonly string _lastClientId;

        /// <summary>
        /// "register" becomes Name, which is written as the request's type attribute.
        /// </summary>
        public RegisterRequest(string lastClientId) : base("register")
        {
            _lastClientId = lastClientId;
        }

        /// <summary>
        /// Produces request &gt; hardware (device ids, platform, screen), application, partner,
        /// then the platform's extra data; each WriteStartElement needs its matching
        /// WriteEndElement in this order.
        /// </summary>
        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");

            writer.WriteStartElement("hardware");
            WriteDeviceIdentifiersElement(writer, _lastClientId);
            writer.WriteStartElement("platform");
            writer.WriteAttributeString("phone-model", Engine.Instance.Platform.Model);
            // Written as its integer value, not its name.
            writer.WriteAttributeString("type", ((int)Engine.Instance.Platform.PlatformNumber).ToString());
            writer.WriteAttributeString("platform-version", Engine.Instance.Platform.SystemVersion);
            writer.WriteEndElement();

            writer.WriteStartElement("screen");
            writer.WriteAttributeString("width", Engine.Instance.Platform.ScreenWidthPx.ToString());
            writer.WriteAttributeString("height", Engine.Instance.Platform.ScreenHeightPx.ToString());
            writer.WriteAttributeString("depth", "32");
            writer.WriteEndElement();
            // Closes hardware, so application and partner become siblings of it under request.
            writer.WriteEndElement();

            writer.WriteStartElement("application");
            writer.WriteAttributeString("version", Engine.Instance.Platform.AppVersion);
            writer.WriteAttributeString("build", Engine.Instance.Platform.AppBuild.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("partner");
            writer.WriteAttributeString("id", Engine.Instance.Configuration.PartnerId.ToString());
            writer.WriteEndElement();
            // Extra platform data goes inside request, before the closing call on the next line.
            Engine.Instance.Platform.WriteExtraXmlData(writer, true);
            writer.WriteEndElement();
        }

    }

    /// <summary>
    /// Register response.
    /// </summary>
    public class RegisterResponse : BaseLpXmlResponse
    {
        /// <summary>
        /// Current server timestamp - equals time of creation his xml on server in mls 
        /// </summary>
        /// <value>The current server timestamp.</value>
        public long CurrentServerTimestamp { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="RegisterResponse"/> accepted.
        /// </summary>
        /// <value><c>true</c> if accepted; otherwise, <c>false</c>.</value>
        public bool Accepted { get; private set; }


        /// <summary>
        /// Gets the rejected reason.
        /// </summary>
        /// <value>The rejected reason.</value>
        public string RejectedReason { get; private set; }
        private string _deviceIdKeychain;
        private string DeviceIdKeychain { set => _deviceIdKeychain = value; }

        public override void Parse(XElement rootElement)
        {
            // The timestamp is read whether the reply is accepted or rejected.
            CurrentServerTimestamp = Convert.ToInt64(rootElement.GetAttributeValue("current-server-timestamp"));
            Accepted = Convert.ToBoolean(rootElement.GetAttributeValue("accepted"));
            // When not accepted, the model and Credentials are left as they were.
            if (Accepted)
            {
                Engine.Instance.Model.IsFirstInstallFromServer = Convert.ToBoolean(rootElement.GetAttributeValue("first-install"));
                Engine.Instance.Model.FirstInstallTimestampFromServer = Convert.ToInt64(rootElement.GetAttributeValue("first-install-timestamp"));
                // Reading clientId and publicId.
                Engine.Instance.Credentials = new Credentials
                {
                    PublicId = Convert.ToInt32(rootElement.GetAttributeValue("public-id")),
                    ClientId = rootElement.GetAttributeValue("client-id")
                };

                // DeviceIdKeychain is assigned only when this element is present; otherwise the
                // field stays null.
                if (rootElement.Contains("write-device-id-keychain"))
                {
                    DeviceIdKeychain = rootElement.GetAttributeValueTag("write-device-id-keychain");
                }

                // Each handler receives the whole root element, so it can read its own children.
                var registerHandlers = Engine.Instance.GetModules<IRegisterHandler>();
                foreach (var registerHandler in registerHandlers)
                {
                    registerHandler.ProceedWithRegisterResponse(rootElement);
                }
            }
            else
            {
                // RejectedReason stays null if the reply has no reject-reason element.
                if (rootElement.Contains("reject-reason"))
                {
                    RejectedReason = rootElement.GetCData("reject-reason");
                }
            }
        }
    }
}
