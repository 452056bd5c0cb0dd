using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Core.Analytics;
using SyveTor.Texts;
using SyveTor.Legal.Model;
using SyveTor.Core.Logger;


namespace SyveTor.Legal
{
    /// ![](Pictures/life-cycle-module.png)
    /// <summary>
    /// Depends on <see cref="Partner"/> and LoginModule
    /// </summary>
    [Analytics]
    public class LegalController : BaseModuleController<LegalModule, LegalModel, ILegalFrontend>
    {
        public LegalController(ILegalFrontend frontend) : base(frontend)
        {
        }

        /// <summary>
        /// Only parameter <see cref="type"/> is UI related all other parameters will be registered from <see cref="SyveTor.Core.GearFlowController"/> through constructor
        /// </summary>
        /// <param name="type">Document to open</param>
        public void OnClickedToReadEula(DocumentType type)
        {
            // Both documents are opened from a URL, so without a connection the user only gets a
            // message and no screen opens.
            if (Core.Engine.Instance.Platform.NoInternetConnection)
            {
                CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
                return;
            }

            Frontend.ShowLegalDocumentScreen(new EulaScreenAction()
            {
                DocumentType = type,
                Url = type == DocumentType.PrivacyPolicy ? Model.PrivacyPolicyUrl : Model.TermsOfUseUrl
            });
        }



        /// <summary>
        /// Only parameter <see cref="type"/> is UI related all other parameters will be registered from <see cref="SyveTor.Core.GearFlowController"/> through constructor
        /// </summary>
        /// <param name="type">Document to confirm</param>
        public async Task<bool> OnAgreeWithEulaChecked(DocumentType type)
        {
            Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);
            // The indicator is hidden after the await completes, so the screen stays blocked until
            // the module answers.
            var onCompleted = await Module.ConfirmLegalDocument(type, true);
            Frontend.HideLoadingIndicator();
            
            if (onCompleted == false)
            {
                LpLogger.LOG_W("Can't accept legal document");
                // Retry re-runs the whole method, so the loading indicator is shown again and the
                // retry message can repeat until the confirmation succeeds.
                CreateOneButtonMessage(I18N.INET_REQUIRED_TO_CONTINUE, I18N.TRY_AGAIN,
                    async () => { await OnAgreeWithEulaChecked(type); });
            }

            // The result does not report whether the confirmation succeeded; true comes back even
            // after a failure, when only the retry message has been queued.
            return true;
        }

        /// <summary>
        /// Only parameter <see cref="type"/> is UI related all other parameters will be registered from <see cref="SyveTor.Core.GearFlowController"/> through constructor
        /// </summary>
        /// <param name="type">Document </param>
        public void DisagreeWithDocument(DocumentType type)
        {
            var defaultConfirmButton = new Tuple<string, Action>(I18N.YES_DELETE_MY_ACCOUNT, async () =>
            {
                // The refusal is sent to the module before anything is deleted; the account is
                // removed only if it reports success, otherwise the user is told a connection is
                // needed and nothing changes locally.
                var onCompleted = await Module.ConfirmLegalDocument(type, false);
                if (onCompleted)
                {
                    DeleteAllAndExitApplication();
                }
                else
                {
                    CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
                }
            });

            EulaConfirmationMessage message;

            // Any type other than TermsOfUse gets the privacy policy wording.
            if (type == DocumentType.TermsOfUse)
            {
                message = new EulaConfirmationMessage(
                    I18N.ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE,
                    I18N.ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE_DESC,
                    new List<Tuple<string, Action>>() { defaultConfirmButton });
            }
            else
            {
                message = new EulaConfirmationMessage(
                    I18N.ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY,
                    I18N.ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY_DESC,
                    new List<Tuple<string, Action>>() { defaultConfirmButton });
            }

            // The "go back" button is inserted at index zero so it comes before the delete button.
            // The lambda reads message.OnCancel when it is clicked, not when it is built, so a
            // handler assigned later still runs.
            message.Actions.Insert(0, new Tuple<string, Action>(I18N.NO_GO_BACK, () =>
            {
                message.OnCancel?.Invoke();
            }));

            Frontend.CreateConfirmationMessage(message);
        }

        /// <summary>
        /// Checks if eula need to apply for current client version. The method opens eula screen for user if initialization finished.
        /// </summary>
        /// <returns><param name="true"> Return true if client have to show Eula </param>
        /// <param name="false"> Return false if current version of Eula is applied by user </param></returns>
        [SkipAnalytics]
        public bool IsNeedToOpenEula()
        {
            // Terms of use are checked first; when both documents are pending, only the terms
            // screen opens on this call, and the privacy policy is reached on a later call.
            if (Module.IsShouldShowTermOfUseScreen())
            {
                OnClickedToReadEula(DocumentType.TermsOfUse);
                return true;
            }
            else if (Module.IsShouldShowPrivacyPolicyScreen())
            {
                OnClickedToReadEula(DocumentType.PrivacyPolicy);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Show if terms of user should be accepted or privacy policy
        /// </summary>
        /// <returns><param name="true"> Return true if current version of document pending user approval </param>
        /// <param name="false"> Return false if current version of document already applied </param></returns>
        public bool IsVisibleAgreeButton(DocumentType documentType)
        {
            // Returns false for any document type other than the two handled here.
            return (documentType == DocumentType.TermsOfUse && !Model.IsTermsOfUseWasAccepted ||
                    documentType == DocumentType.PrivacyPolicy && !Model.IsPrivacyPolicyWasAccepted);
        }

        /// <summary>
        /// Api method.<br>
        /// If EULA is changed show up screeb with detailed information
        /// </summary>
        /// <returns>True is should be shown</returns>
        [SkipAnalytics]
        public bool ShowIfUpdatedDocument()
        {
            // Same order as IsNeedToOpenEula: the terms of use update screen wins, and at most one
            // screen is shown per call.
            if (Module.IsShouldShowTermOfUseUpdatedScreen())
            {
                ShowTermsOfUseWasUpdatedScreen();
                return true;
            }
            else if (Module.IsShouldShowPrivacyPolicyUpdateScreen())
            {
                ShowPrivacyPolicyWasUpdatedScreen();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called if privacy policy was updated. Show via <see cref="ILegalFrontend.ShowLegalDocumentWasUpdatedScreen(UpdateDocumentAction)"/>
        /// </summary>
        public void ShowPrivacyPolicyWasUpdatedScreen()
        {
            var action = new UpdateDocumentAction()
            {
                DocumentType = DocumentType.PrivacyPolicy,
                Header = I18N.WE_HAVE_UPDATED_OUR_PRIVACY_POLICY,
                Description = I18N.WE_HAVE_UPDATED_OUR_PRIVACY_POLICY_DESC,
                ButtonText = I18N.READ,
            };

            Frontend.ShowLegalDocumentWasUpdatedScreen(action);
        }

        /// <summary>
        /// Called if terms of use was updated. Show via <see cref="ILegalFrontend.ShowLegalDocumentWasUpdatedScreen(UpdateDocumentAction)"/>
        /// </summary>
        public void ShowTermsOfUseWasUpdatedScreen()
        {
            var action = new UpdateDocumentAction()
            {
                DocumentType = DocumentType.TermsOfUse,
                Header = I18N.WE_HAVE_UPDATED_OUR_TERMS_OF_USE,
                Description = I18N.WE_HAVE_UPDATED_OUR_TERMS_OF_USE_DESC,
                ButtonText = I18N.READ
            };

            Frontend.ShowLegalDocumentWasUpdatedScreen(action);
        }

        /// <summary>
        /// Show error messagen in the client.
        /// </summary>
        /// <param name="text">Error description</param>
        public void ShowEulaError(string text)
        {
            Frontend.ShowEulaError(text);
        }

        /// <summary>
        /// This method is to check if you allow the app to work with your PII (personally identifiable information) data and other sensitive information under the conditions of privacy policy stated in the Privacy Policy.
        /// </summary>
        /// <returns>True is privacy policy was accepted</returns>
        [SkipAnalytics]
        public async Task<bool> CheckAcceptPrivacyPolicy(bool confirm)
        {
            // The model is updated before the module call and is not rolled back, and the module's
            // result is ignored, so the local flag can differ from what the module stored if the
            // call fails.
            Model.IsPrivacyPolicyWasAccepted = confirm;

            await Module.ConfirmLegalDocument(DocumentType.PrivacyPolicy, confirm);

            // The return value depends only on the confirm argument, not on whether the module
            // call succeeded.
            return ShowEulaErrorIfNeeded(confirm);
        }

        /// <summary>
        /// Show user if privacy policy was rejected
        /// </summary>
        [SkipAnalytics]
        public bool ShowEulaErrorIfNeeded(bool confirm)
        {
            // When confirm is true nothing is shown and true is returned; otherwise the error
            // screen always uses the privacy policy text.
            if (!confirm)
            {
                LpLogger.LOG_I("Privacy policy was not accepted!");
                ShowEulaError(I18N.SHOULD_ACCEPT_PRIVACY_POLICY);
                return false;
            }
            return true;
        }
    }
}
