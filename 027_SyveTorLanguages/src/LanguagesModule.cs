using SyveTor.Content;
using SyveTor.Core;
using SyveTor.Core.Auth;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Languages.Model;
using SyveTor.Languages.Tasks;
using SyveTor.Legal;
using SyveTor.Partner;
using SyveTor.Surveys;
using SyveTor.Texts;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SyveTor.Languages
{
    /// <summary>
    /// Languages module class.
    /// </summary>
    public class LanguagesModule :
        ControllableModule<LanguagesModule, LanguagesModel, LanguagesController, ILanguagesFrontend>,
        IRegisterHandler, IPartnerInfoHandler
    {
        /// <summary>
        /// Gets list of languages
        /// </summary>
        /// <value>
        /// The languages list.
        /// </value>
        public ReadOnlyCollection<Language> Languages => Model.Languages.AsReadOnly();

        /// <summary>
        /// Gets a flag indicating whether Languages module is enabled on partnerInfo tag.
        /// </summary>
        public override bool Enabled => Model.IsFeatureEnabled;

        /// <summary>
        /// Gets the last selected language identifier.
        /// </summary>
        /// <returns>
        /// The language identifier.
        /// </returns>
        public int LastSelectedLanguageId => Model.LastSelectedLanguageId;

        /// <summary>
        /// Gets the selected language.
        /// </summary>
        /// <returns>
        /// Selected language or null if there's no selection.
        /// </returns>
        public Language GetSelectedLanguage()
        {
            // Returns null both when nothing is selected and when the saved id is absent from the
            // cached list.
            var selectedLanguage = LastSelectedLanguageId;
            return Model.Languages.FirstOrDefault(arg => arg.Id == selectedLanguage);
        }

        /// <summary>
        /// Gets the default language identifier configured.
        /// <para>
        /// Returns the application's configured language identifier if there's no default one.
        /// </para>
        /// </summary>
        /// <returns>
        /// The default language identifier.
        /// </returns>
        public int GetDefaultLanguageId()
        {
            var localDefaultLanguageId = Model.DefaultLanguageId;
            var firstLanguageId = Engine.Instance.Configuration.LanguageId;

            // Only a positive server default wins, so a missing default (parsed as 0) falls back
            // to the configured language.
            return localDefaultLanguageId > 0 ? localDefaultLanguageId : firstLanguageId;
        }

        /// <summary>
        /// Changes the language id
        /// </summary>
        /// <param name="id">Language.</param>
        /// <returns>
        /// Task object
        /// </returns>
        public async Task<bool> ChangeLanguage(int id)
        {
            var task = new LpTask<ChangeLanguagesResponse>();
            var request = new ChangeLanguageRequest(id);
            var response = await task.ExecuteAsync(request);

            // Only a successful response triggers the refresh and the stored id change; on failure
            // the old selection stays.
            if (response.Ok)
            {
                PartnerModule.Instance?.ShouldPartnerUpdate();
                TextsModule.Instance?.ShouldTextsUpdate();
                ContentModule.Instance?.ShouldUpdateContent();
                // Compares against the old id, so this must run before LastSelectedLanguageId is
                // overwritten below.
                SurveysModule.Instance?.UpdateSurveysIfNeeded(Model.LastSelectedLanguageId != id);
                LegalModule.Instance?.UpdatePJLinks(id);

                Model.LastSelectedLanguageId = id;
                // Persists the new id so it survives a restart.
                await SaveAsync();
            }

            return response.Ok;
        }

        /// <summary>
        /// Returns if current selected language is RTL.
        /// </summary>
        /// <returns>True if the selected language is right-to-left.</returns>
        public bool IsRtlSelected()
        {
            // Only the single id 25 is treated as right-to-left.
            return Model.LastSelectedLanguageId == 25;
        }

        /// <summary>
        /// Returns if current selected language is the module default one.
        /// </summary>
        /// <returns>True if is the default one.</returns>
        public bool IsDefaultLanguageSelected()
        {
            // With the feature off there is no choice to make, so the current language always
            // counts as the default.
            if (!Model.IsFeatureEnabled)
            {
                return true;
            }

            return Model.LastSelectedLanguageId == Model.DefaultLanguageId;
        }

        /// <summary>
        /// Gets the languages.
        /// </summary>
        /// <returns>Task object.</returns>
        public async Task<bool> GetLanguages()
        {
            var task = new LpTask<GetLanguagesResponse>();

            var request = new GetLanguagesRequest();
            var response = await task.ExecuteAsync(request);

            // Saves even if the request failed, storing whatever the parser wrote into the model.
            await SaveAsync();

            return response.Ok;
        }

        #region Protocol

        /// <inheritdoc />
        public void ProceedWithRegisterResponse(XElement element)
        {
            // Registration is where a selected language from the server is picked up; the model is
            // saved only when the element is present.
            if (element.Contains("multi-language"))
            {
                Model.IsFeatureEnabled = true;

                var multiLanguageElement = element.GetElement("multi-language");
                if (multiLanguageElement.Attribute("selected-language-id") != null)
                {
                    var lastSelectedLanguageId =
                        Convert.ToInt32(multiLanguageElement.GetAttributeValue("selected-language-id"));
                    Model.LastSelectedLanguageId = lastSelectedLanguageId;
                }

                Save();
            }
        }

        /// <inheritdoc />
        public void ProceedWithPartnerInfoResponse(XElement element)
        {
            // Only turns the feature on; it is never turned off here when the element is missing.
            if (element.Contains("multi-language"))
            {
                Model.IsFeatureEnabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Checks if the module needs to be updated
        /// </summary>
        /// <returns>Boolean.</returns>
        public async Task<bool> UpdateLanguagesIfNeeded()
        {
            if (!Model.IsFeatureEnabled)
            {
                return false;
            }

            // True means no language is selected yet, so the caller should ask the user to pick
            // one.
            var flowResult = LastSelectedLanguageId <= 0;

            if (Languages.Count == 0)
            {
                LpLogger.LOG_I("Languages will be updated");

                var result = await GetLanguages();
                // A failed fetch turns the result false even if no selection has been made.
                flowResult &= result;
            }

            return flowResult;
        }
    }
}
