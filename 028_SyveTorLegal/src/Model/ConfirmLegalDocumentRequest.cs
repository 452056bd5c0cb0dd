/*
 * Builds the POST body that records one accept or decline decision for a legal document. Both
 * document versions and both acceptance flags are sent; only the named document takes the new
 * value, while the other is read from the module's current Model.
 */
using System.Net.Http;
using Newtonsoft.Json.Linq;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.Legal.Model
{
	public class ConfirmLegalDocumentRequest : BaseLpJsonRequest
	{
		private readonly DocumentType _type;
		private readonly bool _agree;

		public ConfirmLegalDocumentRequest(DocumentType type, bool agree = true)
		{
			this._type = type;
			this._agree = agree;
		}

		public override HttpMethod Method => HttpMethod.Post;

		public override string Url => Engine.Instance.Configuration.Server.Combine("/legal/documents/confirm");

		protected override void WriteJson()
		{
			JObject.Add("partnerId", Engine.Instance.Configuration.PartnerId);
			JObject.Add("publicId", Engine.Instance.Credentials.PublicId);
			JObject.Add("privacyPolicyVersion", LegalModule.Instance.Model.PrivacyPolicyVersion);
			JObject.Add("termsOfUseVersion", LegalModule.Instance.Model.TermsOfUseVersion);
			// Example: confirming TermsOfUse with agree=false sends termsOfUseAccepted=false and
			// privacyPolicyAccepted equal to Model's current value.
			JObject.Add("privacyPolicyAccepted", _type == DocumentType.PrivacyPolicy
				? _agree
				: LegalModule.Instance.Model.IsPrivacyPolicyWasAccepted);
			JObject.Add("termsOfUseAccepted", _type == DocumentType.TermsOfUse
				? _agree
				: LegalModule.Instance.Model.IsTermsOfUseWasAccepted);
		}
	}
}
