/*
 * Registers the device: the request XML comes from RegisterRequest, is posted to the current
 * server's /register path, and the reply is read through RegisterResponse. A rejection throws
 * RegistrationRejectedException with the server's reason; acceptance copies the server values into
 * the engine's user and partner, then saves them.
 */
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using System.Xml.Linq;

namespace SyveTor.Core.Api
{
	/// <summary>
	/// Register current user/device
	/// </summary>
	public class RegisterTask : BaseXmlTask
	{
		public RegisterTask() : base(true)
		{

		}

		/// <summary>Converts settings to XML</summary>
		/// <returns>XML string</returns>
		public override string GenerateRequest()
		{
			var request = new RegisterRequest();
			var requestString = request.GenerateRequestAndCatchExceptions();
			LpLogger.LOG_D(requestString);
			return requestString;
		}

		public override string GetUrl()
		{
			return Server.GetServerByUrl(Engine.Instance.PersistenceFields.ServerUrl).UrlPost + "/register";
		}

		public override void ParseAndApply(XElement root)
		{
			var response = new RegisterResponse(root);

			if (!response.Accepted)
			{
				throw new RegistrationRejectedException(response.RejectedReason);
			}
			else
			{
				// Local time minus server time: local 1,000,500 against server 1,000,000 stores
				// 500, the client being ahead.
				Engine.Instance.User.TimeDiffClientServer = LpDateTime.DateTimeTotalMillis(LpDateTime.Now) - response.CurrentServerTimestamp;
				Engine.Instance.User.ClientId = response.ClientId;
				Engine.Instance.User.Id = response.PublicId;


				Engine.Instance.User.IsNewAccount = response.FirstInstall;
				Engine.Instance.User.CreationTimestamp = response.FirstInstallTimestamp;

				// Missing multi-language or multi-city elements leave false and 0, so the features
				// are switched off and the selected ids reset.
				Engine.Instance.Partner.IsMultilanguageFeatureEnabled = response.MultiLanguage;
				Engine.Instance.User.LastSelectedLanguageId = response.SelectedLanguageId;

				Engine.Instance.Partner.IsMulticityFeatureEnabled = response.MultiCity;
				Engine.Instance.User.LastSelectedCityId = response.SelectedCityId;

				

				// Saving runs after every field is set so the stored state matches the response.
				PersistenceCache.SavePersistenceFields();
				Engine.Instance.User.Save();
				ApplicationInfoCache.SaveToken();
			}
		}

		/// <summary>
		/// Registration is sent without authorization.
		/// </summary>
		public override bool IsAuthorizationNeeded()
		{
			return false;
		}
	}
}
