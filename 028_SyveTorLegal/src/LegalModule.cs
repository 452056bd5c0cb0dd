/*
 * Tracks whether the user accepted the privacy policy and terms of use, and decides which consent
 * UI to show. UpdateLegalInfo fetches state from the server, and GetLegalInfoResponse writes that
 * reply into Model. ConfirmLegalDocument posts one decision and copies it into Model only when the
 * call succeeds. The IsShouldShow predicates read Model to choose between a checkbox in the Rus
 * flow and separate screens in other flows. UpdatePJLinks replaces the document URLs with
 * partner-specific ones built from the language, and CreateEulaText turns the URLs into localized
 * consent text.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Legal.Model;
using SyveTor.Texts;

namespace SyveTor.Legal
{
	public class LegalModule : ControllableModule<LegalModule, LegalModel, LegalController, ILegalFrontend>
	{
		/// <summary>
		/// Partners whose document URLs UpdatePJLinks builds locally; for any other partner the
		/// method returns without changing Model.
		/// </summary>
		private const int JordanPartnerId = 3206;
		private const int SaudiArabiaPartnerId = 3205;
		private const int EmiratesPartnerId = 2731;
		private const int KenyaPartnerId = 3248;
		private const int QatarPartnerId = 3261;
		private const int AzerbaijanPartnerId = 3253;
		private const int UzbekistanPartnerId = 3252;
		private const int KazakhstanPartnerId = 3262;
		private const int KyrgyzstanPartnerId = 3263;

		/// <summary>
		/// Language ids that UpdatePJLinks turns into path suffixes; any other id gives no language
		/// suffix.
		/// </summary>
		private const int RussianLanguageId = 1;
		private const int EnglishLanguageId = 2;
		private const int AzerbaijaniLanguageId = 22;
		private const int ArabicLanguageId = 25;

		public bool RequiredToAcceptEula => Model.RequiredToAcceptEula;

		public string TermsOfUseUrl => Model.TermsOfUseUrl;

		public string PrivacyPolicyUrl => Model.PrivacyPolicyUrl;

		/// <summary>
		/// GetLegalInfoResponse.ParseJson fills Model from the reply, Save runs whether or not the
		/// call succeeded, and the method returns the request's Ok flag.
		/// </summary>
		public async Task<bool> UpdateLegalInfo()
		{
			var result = await new Core.Tasks.LpTask<GetLegalInfoResponse>().ExecuteAsync(new GetLegalInfoRequest());
			Save();
			return result.Ok;
		}

		public string AuthorizationScreenEulaText => CreateEulaText(I18N.AUTHORIZATION_CONTINUE_WITH_EULA_AND_PRIVACY_POLIC);

		public string SlideshowScreenEulaText => CreateEulaText(I18N.SLIDESHOW_CONTINUE_WITH_EULA_AND_PRIVACY_POLICY);

		public string EulaTextNearCheckbox => CreateEulaText(I18N.I_ACCEPT_EULA_AND_PRIVACY_POLICY_CHECKBOX);

		/// <summary>
		/// Without a privacy URL it falls back to APP_EULA_HTML with the terms URL alone. With both
		/// URLs it formats the given template with terms as {0} and privacy as {1}. A missing terms
		/// URL always yields an empty string, even when a privacy URL exists.
		/// </summary>
		private string CreateEulaText(string eulaText)
		{
			if (string.IsNullOrWhiteSpace(PrivacyPolicyUrl))
			{
				return !string.IsNullOrWhiteSpace(TermsOfUseUrl) ? string.Format(I18N.APP_EULA_HTML, TermsOfUseUrl) : string.Empty;
			}

			return string.IsNullOrWhiteSpace(TermsOfUseUrl)
				? string.Empty
				: string.Format(eulaText, TermsOfUseUrl, PrivacyPolicyUrl);
		}

		/// <summary>
		/// Model flags change only when result.Ok is true, so a failed call leaves the local
		/// acceptance state as it was. The request itself sends the other document's current flag
		/// unchanged.
		/// </summary>
		public async Task<bool> ConfirmLegalDocument(DocumentType type, bool agree)
		{
			var result = await new Core.Tasks.LpTask<ConfirmLegalDocumentResponse>()
				.ExecuteAsync(new ConfirmLegalDocumentRequest(type, agree));

			if (result.Ok)
			{
				if (type == DocumentType.PrivacyPolicy)
				{
					Model.IsPrivacyPolicyWasAccepted = agree;
				}

				if (type == DocumentType.TermsOfUse)
				{
					Model.IsTermsOfUseWasAccepted = agree;
				}

				Save();
			}

			return result.Ok;
		}

		/// <summary>
		/// The fetch runs only when both URLs are blank, so a model holding either URL, including
		/// one set by UpdatePJLinks, is not refreshed here.
		/// </summary>
		public async Task UpdateLegalIfNeeded()
		{
			if (string.IsNullOrWhiteSpace(Model.PrivacyPolicyUrl) &&
				string.IsNullOrWhiteSpace(Model.TermsOfUseUrl))
			{
				LpLogger.LOG_I("Legal will be updated");

				await UpdateLegalInfo();
			}
		}

		public bool IsRusEula()
		{
			return Model.EulaFlowType == EulaFlowType.Rus;
		}

		/// <summary>
		/// The Rus flow uses a checkbox and the other flows use a separate screen (next method), so
		/// at most one of the two can be true.
		/// </summary>
		public bool IsShouldShowPrivacyPolicyCheckBox()
		{
			return IsRusEula() &&
				RequiredToAcceptEula &&
				!Model.IsPrivacyPolicyWasAccepted &&
				!string.IsNullOrWhiteSpace(Model.PrivacyPolicyUrl);
		}

		public bool IsShouldShowPrivacyPolicyScreen()
		{
			return !IsRusEula() &&
				RequiredToAcceptEula &&
				!Model.IsPrivacyPolicyWasAccepted &&
				!string.IsNullOrWhiteSpace(Model.PrivacyPolicyUrl);
		}

		/// <summary>
		/// Unlike the privacy checks, this does not depend on the flow type.
		/// </summary>
		public bool IsShouldShowTermOfUseScreen()
		{
			return Model.RequiredToAcceptEula &&
				!Model.IsTermsOfUseWasAccepted &&
				!string.IsNullOrWhiteSpace(Model.TermsOfUseUrl);
		}

		/// <summary>
		/// IsPrivacyPolicyUpdated is set by GetLegalInfoResponse when a document accepted earlier
		/// comes back unconfirmed.
		/// </summary>
		public bool IsShouldShowPrivacyPolicyUpdateScreen()
		{
			return RequiredToAcceptEula &&
				Model.IsPrivacyPolicyUpdated &&
				!Model.IsPrivacyPolicyWasAccepted &&
				!string.IsNullOrWhiteSpace(Model.PrivacyPolicyUrl);
		}

		public bool IsShouldShowTermOfUseUpdatedScreen()
		{
			return IsShouldShowTermOfUseScreen() && Model.IsTermsOfUseUpdated;
		}

		/// <summary>
		/// Starts the confirmation without waiting for it, so the caller gets no result and Model
		/// changes only once the request succeeds.
		/// </summary>
		public void AcceptLegalDocumentRus()
		{
			if (IsRusEula() && !Model.IsPrivacyPolicyWasAccepted)
			{
				ConfirmLegalDocument(DocumentType.PrivacyPolicy, true).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Worked example: for a partner whose template has {1}, language 22 puts "/az" in that
		/// slot and the {0} slot stays empty. Arabic (25) fills only {0} with "/ar", so templates
		/// that use {1} get no suffix for Arabic.
		/// </summary>
		public void UpdatePJLinks(int currentLanguageId)
		{
			var isArabLanguage = currentLanguageId == ArabicLanguageId;

			var supportedPartners = new[]
			{
				JordanPartnerId,
				SaudiArabiaPartnerId,
				EmiratesPartnerId,
				KenyaPartnerId,
				QatarPartnerId,
				AzerbaijanPartnerId,
				UzbekistanPartnerId,
				KazakhstanPartnerId,
				KyrgyzstanPartnerId
			}.ToList();

			if (!supportedPartners.Contains(Engine.Instance.Configuration.PartnerId))
			{
				return;
			}

			var privacyPolicyBaseUrl = string.Empty;
			var termsOfUseBaseUrl = string.Empty;

			switch (Engine.Instance.Configuration.PartnerId)
			{
				case JordanPartnerId:
					privacyPolicyBaseUrl = "https://partner-jo.example{0}/privacy-policy.html";
					termsOfUseBaseUrl = "https://partner-jo.example{0}/terms-conditions.html";
					break;

				case SaudiArabiaPartnerId:
					privacyPolicyBaseUrl = "https://partner-sa.example{0}/privacy-policy.html";
					termsOfUseBaseUrl = "https://partner-sa.example{0}/terms-conditions.html";
					break;

				case EmiratesPartnerId:
					privacyPolicyBaseUrl = "https://partner-ae.example{0}/privacy-policy.html";
					termsOfUseBaseUrl = "https://partner-ae.example{0}/terms-conditions.html";
					break;

				case KenyaPartnerId:
					privacyPolicyBaseUrl = "https://partner-ke.example/privacy-policy.html";
					termsOfUseBaseUrl = "https://partner-ke.example/terms-conditions.html";
					break;

				case QatarPartnerId:
					privacyPolicyBaseUrl = "https://www.partner-qa.example{0}/privacy-policy.html";
					termsOfUseBaseUrl = "https://www.partner-qa.example{0}/terms-conditions.html";
					break;

				case AzerbaijanPartnerId:
					privacyPolicyBaseUrl = "https://www.partner-az.example{1}/privacy-policy.html";
					termsOfUseBaseUrl = "https://www.partner-az.example{1}/terms-conditions.html";
					break;

				case UzbekistanPartnerId:
					privacyPolicyBaseUrl = "https://www.partner-uz.example{1}/privacy-policy.html";
					termsOfUseBaseUrl = "https://www.partner-uz.example{1}/terms-conditions.html";
					break;

				case KazakhstanPartnerId:
					privacyPolicyBaseUrl = "https://partner-kz.example{1}/privacy-policy";
					termsOfUseBaseUrl = "https://partner-kz.example/terms-and-conditions";
					break;

				case KyrgyzstanPartnerId:
					privacyPolicyBaseUrl = "https://partner-kg.example{1}/privacy-policy";
					termsOfUseBaseUrl = "https://partner-kg.example/terms-and-conditions";
					break;
			}

			// Only templates containing {0} use this value, and string.Format ignores arguments a
			// template does not reference.
			var arLanguageSuffix = isArabLanguage ? "/ar" : string.Empty;

			var languageSuffix = string.Empty;

			switch (currentLanguageId)
			{
				case RussianLanguageId:
					// For these two partners Russian is the unsuffixed default path.
					if (Engine.Instance.Configuration.PartnerId == KazakhstanPartnerId ||
						Engine.Instance.Configuration.PartnerId == KyrgyzstanPartnerId)
					{
						languageSuffix = string.Empty;
					}
					else
					{
						languageSuffix = "/ru";
					}

					break;

				case EnglishLanguageId:
					// These two partners' terms templates have no placeholder, so English swaps in
					// a fixed English terms address instead.
					if (Engine.Instance.Configuration.PartnerId == KazakhstanPartnerId)
					{
						termsOfUseBaseUrl = "https://partner-kz.example/en/terms-conditions";
						languageSuffix = "/en";
					}
					else if (Engine.Instance.Configuration.PartnerId == KyrgyzstanPartnerId)
					{
						termsOfUseBaseUrl = "https://partner-kg.example/en/terms-conditions";
						languageSuffix = "/en";
					}
					else
					{
						languageSuffix = "/en";
					}
					break;

				case AzerbaijaniLanguageId:
					languageSuffix = "/az";
					break;
			}

			privacyPolicyBaseUrl = string.Format(privacyPolicyBaseUrl, arLanguageSuffix, languageSuffix);
			termsOfUseBaseUrl = string.Format(termsOfUseBaseUrl, arLanguageSuffix, languageSuffix);

			// Save runs only when a URL actually changed. These values also overwrite any URLs the
			// server reply stored, and a later UpdateLegalInfo can overwrite them in turn.
			if (Model.PrivacyPolicyUrl != privacyPolicyBaseUrl ||
				Model.TermsOfUseUrl != termsOfUseBaseUrl)
			{
				Model.PrivacyPolicyUrl = privacyPolicyBaseUrl;
				Model.TermsOfUseUrl = termsOfUseBaseUrl;
				Save();
			}
		}
	}
}
