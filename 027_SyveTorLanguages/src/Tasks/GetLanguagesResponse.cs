/*
 * Parses the get-languages reply into the languages model: the id and name list, the prompt text
 * and the default id. It selects the language itself when only one comes back, and it does not
 * save; GetLanguages saves afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Web;
using SyveTor.Languages.Model;

namespace SyveTor.Languages.Tasks
{
    /// <summary>
    /// Languages response class.
    /// </summary>
    public class GetLanguagesResponse : BaseLpXmlResponse
    {
        #region Overrides

        /// <summary>
        /// Process a XML message from the Root element content sent from server.
        /// </summary>
        /// <param name="root">Root element msg sent from server.</param>
        public override void Parse(XElement root)
        {
            var languageList = new List<Language>();

            foreach (var languageElement in root.GetElementsList("languages", "language"))
            {
                var id = Convert.ToInt32(languageElement.GetAttributeValue("id"));
                var name = languageElement.Value.Trim();

                languageList.Add(new Language(id, name));
            }

            LanguagesModule.Instance.Model.TextToAskLanguage = root.GetCData("text-to-ask-language");
            // The whole list is replaced, so an empty reply clears it.
            LanguagesModule.Instance.Model.Languages = languageList;

            // A missing element yields null, which Convert.ToInt32 turns into 0, and
            // GetDefaultLanguageId then falls back to the configured language.
            var defaultLanguageId = Convert.ToInt32(root.GetElement("default-language-id")?.Value);
            LanguagesModule.Instance.Model.DefaultLanguageId = defaultLanguageId;

            // A single language, say id 3, becomes the selection, so UpdateLanguagesIfNeeded stops
            // reporting a missing choice.
            if (languageList.Count == 1)
            {
                LanguagesModule.Instance.Model.LastSelectedLanguageId = languageList[0].Id;
            }
        }
        #endregion
    }
}
