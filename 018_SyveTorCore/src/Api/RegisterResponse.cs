using System;
using System.Xml.Linq;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.Network;

namespace SyveTor.Core.Api
{
	/// <summary>
	/// Register response with data
	/// </summary>
	public class RegisterResponse : Response
	{
		private string deviceIdKeychain;

		/// <summary>Gets or sets the current server timestamp.</summary>
		/// <value>The current server timestamp.</value>
		public long CurrentServerTimestamp { get; set; }
		/// <summary>Gets or sets the accepted.</summary>
		/// <value>The accepted.</value>
		public bool Accepted { get; set; }
		/// <summary>Gets or sets the rejected reason.</summary>
		/// <value>The rejected reason.</value>
		public string RejectedReason { get; set; }
		/// <summary>Gets or sets the public identifier.</summary>
		/// <value>The public identifier.</value>
		public int PublicId { get; set; }
		/// <summary>Gets or sets the client identifier.</summary>
		/// <value>The client identifier.</value>
		public string ClientId { get; set; }
		/// <summary>Sets the device identifier keychain.</summary>
		/// <value>The device identifier keychain.</value>
		public string DeviceIdKeychain
		{
			set
			{
				deviceIdKeychain = value;
			}
		}
		/// <summary>Gets or sets a value indicating whether [multi language].</summary>
		/// <value><c>true</c> if [multi language]; otherwise, <c>false</c>.</value>
		public bool MultiLanguage { get; set; }
		/// <summary>Gets or sets a value indicating whether [multi city].</summary>
		/// <value><c>true</c> if [multi city]; otherwise, <c>false</c>.</value>
		public bool MultiCity { get; set; }
		/// <summary>Gets or sets the selected language identifier.</summary>
		/// <value>The selected language identifier.</value>
		public int SelectedLanguageId { get; set; }
		/// <summary>Gets or sets the selected city identifier.</summary>
		/// <value>The selected city identifier.</value>
		public int SelectedCityId { get; set; }

		/// <summary>Gets or sets a value indicating whether [first install].</summary>
		/// <value><c>true</c> if [first install]; otherwise, <c>false</c>.</value>
		public bool FirstInstall { get; set; }

		/// <summary>Gets or sets the first install timestamp.</summary>
		/// <value>The first install timestamp.</value>
		public long FirstInstallTimestamp { get; set; }



		/// <summary>Initializes a new instance of the <see cref="RegisterResponse"/> class.</summary>
		/// <param name="response">The response.</param>
		public RegisterResponse(XElement response) : base(response)
		{
		}

		/// <summary>
		/// Attributes are read straight off the root, and Convert turns a missing attribute into 0
		/// or false rather than throwing, provided GetAttributeValue yields null for it.
		/// </summary>
		public override void Parse()
		{
			CurrentServerTimestamp = Convert.ToInt64(RootElement.GetAttributeValue("current-server-timestamp"));
			ProtocolVersion = RootElement.GetAttributeValue("protocol-version");
			Accepted = Convert.ToBoolean(RootElement.GetAttributeValue("accepted"));
			// A rejected response carries only the reject reason. Identity, install and feature
			// fields stay at their defaults.
			if (!Accepted)
			{
				if (RootElement.Contains("reject-reason"))
				{
					RejectedReason = RootElement.GetCData("reject-reason");
				}
			}
			else
			{
				// These fields are read only when the server accepted the device.
				PublicId = Convert.ToInt32(RootElement.GetAttributeValue("public-id"));
				FirstInstall = Convert.ToBoolean(RootElement.GetAttributeValue("first-install"));
				FirstInstallTimestamp = Convert.ToInt64(RootElement.GetAttributeValue("first-install-timestamp"));
				ClientId = RootElement.GetAttributeValue("client-id");
				// The client id is persisted here, during parsing, before the caller applies the
				// rest of the response.
				PersistenceCache.SaveLastClientId(ClientId);
				if (RootElement.Contains("write-device-id-keychain"))
				{
					DeviceIdKeychain = RootElement.GetAttributeValueTag("write-device-id-keychain");
				}
				// The element's presence alone turns the feature on. The selected id is optional
				// inside it.
				if (RootElement.Contains("multi-language"))
				{
					// A malformed selected id is logged and swallowed, so MultiLanguage stays true
					// and SelectedLanguageId stays 0.
					try
					{
						MultiLanguage = true;
						var multilanguageelement = RootElement.GetElement("multi-language");

						if (multilanguageelement.Attribute("selected-language-id") != null)
						{
							SelectedLanguageId = Convert.ToInt32(multilanguageelement.GetAttributeValue("selected-language-id"));
						}
					}
					catch (Exception ex)
					{
						LpLogger.LOG_E("Cant parse multilanguage element", ex);
					}
				}
				// Same rule as multi-language: presence enables the feature, and a parse failure
				// leaves SelectedCityId at 0.
				if (RootElement.Contains("multi-city"))
				{
					try
					{
						MultiCity = true;
						var multicityelement = RootElement.GetElement("multi-city");

						if (multicityelement.Attribute("selected-city-id") != null)
						{
							SelectedCityId = Convert.ToInt32(multicityelement.GetAttributeValue("selected-city-id"));
						}
					}
					catch (Exception ex)
					{
						LpLogger.LOG_E("Cant parse multicity element", ex);
					}
				}
			}
		}
	}
}
