/*
 * Writes the XML register request between AbsoluteStartRequest and EndRequest. It holds a hardware
 * element with device identifiers, platform and screen details, then the application element, the
 * partner id, platform-specific extra data and Android identifiers.
 */
using SyveTor.Core.Network;
using SyveTor.Core.Utils;
using SyveTor.Core.Tasks;

namespace SyveTor.Core.Api
{
	public class RegisterRequest : Request
	{
        public RegisterRequest() : base("register")
        {
        }

		public override void Generate ()
		{
			AbsoluteStartRequest ();
			Writer.WriteStartElement ("hardware");
			Writer.WriteDeviceIdentifiersElement(true);
			Writer.WriteStartElement ("platform");
			Writer.WriteAttributeString ("phone-model", Engine.Instance.HardwareInfo.GetModel());
			Writer.WriteAttributeString ("type", Engine.Instance.HardwareInfo.GetPlatformNumber().ToString());
			Writer.WriteAttributeString ("platform-version", Engine.Instance.HardwareInfo.GetOSVersion ());
			Writer.WriteEndElement ();

			Writer.WriteStartElement ("screen");
            Writer.WriteAttributeString("width", Engine.Instance.Core.GetScreenWidthPx().ToString());
            Writer.WriteAttributeString("height", Engine.Instance.Core.GetScreenHeightPx().ToString());
            // Depth is always sent as 32, while width and height come from the core in pixels.
            Writer.WriteAttributeString("depth", "32"); 
			Writer.WriteEndElement ();

			// Closes the hardware element opened before platform. Every start must be matched, so
			// that the later elements land under the request root and not inside hardware.
			Writer.WriteEndElement (); //hardware

			Writer.WriteApplicationElement ();

            Writer.WriteStartElement("partner"); //partner
            Writer.WriteAttributeString("id", LpBackend.Instance.PartnerId.ToString());
            Writer.WriteEndElement();

	        Engine.Instance.HardwareInfo.WriteXmlRegisterExtraInformation(Writer);

			Writer.WriteAndroidIdentifiers (true);

			EndRequest ();
		}
	}
}
