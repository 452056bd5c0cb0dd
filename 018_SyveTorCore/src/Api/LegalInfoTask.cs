/*
 * Fetches the partner's legal-document status for the current user and rebuilds
 * Engine.Instance.Partner.Legal from the reply. ParseAndApply also updates the user's acceptance
 * flags. It marks a document as updated when the user had accepted it but the server now reports
 * it unconfirmed. If the reply does not require confirmation, both documents are marked accepted,
 * and the user and partner are saved at the end.
 */
using SyveTor.Core.Cache;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using SyveTor.Core.Model;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Api
{
	public class LegalInfoTask : BaseJsonTask
	{
		public LegalInfoTask(bool isNecessary) : base(HttpMethod.Post, isNecessary)
		{
		}

		public override string GenerateRequest ()
		{
			JObject json = new JObject
			{
				{ "partnerId", Engine.Instance.Partner.Id },
				{ "publicId", Engine.Instance.User.Id }
			};

			return json.ToString();
		}

        public override string GetUrl()
        {
			return Server.GetLegalServerUrl() + "/legal/documents/info";
        }

        public override bool IsAuthorizationNeeded()
        {
			return false;
        }

        public override void ParseAndApply(JObject root)
        {
			var legal = new Legal();
            
		    // A missing ageRating gives 0. The token is cast to string and parsed, so a
		    // non-numeric value throws.
		    legal.AgeRating = root["ageRating"] != null ? Convert.ToInt32((string) root["ageRating"]) : 0;

			// A missing confirmationRequired counts as false, which later forces both acceptance
			// flags to true.
			legal.RequiredToAcceptEula = root["confirmationRequired"] != null && Convert.ToBoolean((string)root["confirmationRequired"]); 

			if (root["privacyPolicy"] != null)
			{
				legal.PrivacyPolicyUrl = root["privacyPolicy"]["url"].ToString();
				legal.PrivacyPolicyVersion = Convert.ToInt64(root["privacyPolicy"]["version"].ToString());

				var privacyPolicyAccepted = Convert.ToBoolean(root["privacyPolicy"]["confirmed"].ToString());
				// Example: the stored flag is true and the server sends confirmed false, so
				// PrivacyPolicyUpdated is true. The stored flag is overwritten on the next line,
				// so this comparison has to come first.
				legal.PrivacyPolicyUpdated = Engine.Instance.User.IsPrivacyPolicyWasAccepted && !privacyPolicyAccepted;
				Engine.Instance.User.IsPrivacyPolicyWasAccepted = privacyPolicyAccepted;
			}
			if (root["termsOfUse"] != null) 
			{
                legal.TermsOfUseUrl = root["termsOfUse"]["url"].ToString();
                legal.TermsOfUseVersion = Convert.ToInt64(root["termsOfUse"]["version"].ToString());

				var termsOfUseAccepted = Convert.ToBoolean(root["termsOfUse"]["confirmed"].ToString());
				// Same rule as the privacy policy: a previously accepted document that the server
				// now reports unconfirmed is flagged as updated.
				legal.TermsOfUseUpdated = Engine.Instance.User.IsTermsOfUseWasAccepted && !termsOfUseAccepted;
				Engine.Instance.User.IsTermsOfUseWasAccepted = termsOfUseAccepted;
            }

            // The whole Legal object is replaced, so fields of a section missing from the reply
            // keep their defaults. EulaFlowType is set on the new object afterwards.
            Engine.Instance.Partner.Legal = legal;
            Engine.Instance.Partner.Legal.EulaFlowType = root.GetObject<EulaFlowType>("eulaType");
            
            if (!Engine.Instance.Partner.Legal.RequiredToAcceptEula)
            {
                Engine.Instance.User.IsTermsOfUseWasAccepted = true;
                Engine.Instance.User.IsPrivacyPolicyWasAccepted = true;
			}

			Engine.Instance.User.Save();
			Engine.Instance.Partner.Save();
		}

	    public override bool ShouldEncryptRequest() {
	        return false;
	    }
	}
}
