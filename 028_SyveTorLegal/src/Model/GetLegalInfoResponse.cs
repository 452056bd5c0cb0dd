/*
 * Copies the legal info reply into LegalModule's Model. For each document it also derives an
 * "updated" flag by comparing the previous local acceptance with the server's confirmed flag. When
 * the server says confirmation is not required, both documents count as accepted.
 */
using Newtonsoft.Json.Linq;
using SyveTor.Core.Tasks;

namespace SyveTor.Legal.Model
{
	public class GetLegalInfoResponse : BaseLpJsonResponse
	{
		protected override void ParseJson(JObject jsonRoot)
		{
			var data = jsonRoot.ToObject<GetLegalInfoData>();
			LegalModule.Instance.Model.AgeRating = data.AgeRating;
			LegalModule.Instance.Model.RequiredToAcceptEula = data.ConfirmationRequired;

			if (data.PrivacyPolicy != null)
			{
				LegalModule.Instance.Model.PrivacyPolicyUrl = data.PrivacyPolicy.Url;
				LegalModule.Instance.Model.PrivacyPolicyVersion = data.PrivacyPolicy.Version;
				var privacyPolicyConfirmed = data.PrivacyPolicy.Confirmed;
				// Must run before the next assignment overwrites the old value. Example:
				// previously accepted (true) and now unconfirmed (false) sets Updated to true and
				// Accepted to false.
				LegalModule.Instance.Model.IsPrivacyPolicyUpdated =
					LegalModule.Instance.Model.IsPrivacyPolicyWasAccepted && !privacyPolicyConfirmed;
				LegalModule.Instance.Model.IsPrivacyPolicyWasAccepted = privacyPolicyConfirmed;
			}

			if (data.TermsOfUse != null)
			{
				LegalModule.Instance.Model.TermsOfUseUrl = data.TermsOfUse.Url;
				LegalModule.Instance.Model.TermsOfUseVersion = data.TermsOfUse.Version;
				var termsOfUseConfirmed = data.TermsOfUse.Confirmed;
				LegalModule.Instance.Model.IsTermsOfUseUpdated =
					LegalModule.Instance.Model.IsTermsOfUseWasAccepted && !termsOfUseConfirmed;
				LegalModule.Instance.Model.IsTermsOfUseWasAccepted = termsOfUseConfirmed;
			}

			// Assigned even when the reply has no eulaType, which leaves it at Rus.
			LegalModule.Instance.Model.EulaFlowType = data.EulaFlowType;

			// Runs after the document blocks, so it overrides any false confirmed values from the
			// server.
			if (!data.ConfirmationRequired)
			{
				LegalModule.Instance.Model.IsPrivacyPolicyWasAccepted = true;
				LegalModule.Instance.Model.IsTermsOfUseWasAccepted = true;
			}
		}
	}
}
