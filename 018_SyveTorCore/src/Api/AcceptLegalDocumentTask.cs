/*
 * Builds a JSON body that confirms the user's legal-document choices and posts it to the legal
 * server's confirm endpoint. The versions come from Engine.Instance.Partner.Legal, which
 * LegalInfoTask fills, and the accepted flags come from the user object, so both must be set
 * before this runs. Nothing is read back from the reply.
 */
using SyveTor.Core.Model;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace SyveTor.Core.Api
{
	public class AcceptLegalDocumentTask : BaseJsonTask
	{
		public AcceptLegalDocumentTask() : base(HttpMethod.Post, true)
		{
		}

		public override string GenerateRequest ()
		{
			JObject json = new JObject
			{
				{ "partnerId", Engine.Instance.Partner.Id },
				{ "publicId", Engine.Instance.User.Id },
				{ "privacyPolicyVersion", Engine.Instance.Partner.Legal.PrivacyPolicyVersion },
				{ "termsOfUseVersion", Engine.Instance.Partner.Legal.TermsOfUseVersion },
				{ "privacyPolicyAccepted", Engine.Instance.User.IsPrivacyPolicyWasAccepted },
				{ "termsOfUseAccepted", Engine.Instance.User.IsTermsOfUseWasAccepted }
			};

			return json.ToString();
		}

        public override string GetUrl()
        {
			return Server.GetLegalServerUrl() + "/legal/documents/confirm";
        }

        public override bool IsAuthorizationNeeded()
        {
			return true;
        }

        public override void ParseAndApply(JObject root)
        {
			
		}

	    public override bool ShouldEncryptRequest() {
	        return false;
	    }

	    /// <summary>
	    /// An empty reply counts as success, which matches ParseAndApply doing nothing.
	    /// </summary>
	    internal override bool IsEmptyResponseAccepted()
	    {
	        return true;
	    }
	}
}
