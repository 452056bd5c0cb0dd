/*
 * Serializable state of the languages feature: its enabled flag, the fetched language list, the
 * server default id and the last selected id.
 */
using SyveTor.Core.Modules;
using SyveTor.Languages.Model;
using System;
using System.Collections.Generic;

namespace SyveTor.Languages
{
    [Serializable]
    public class LanguagesModel : IModuleModel
    {
        #region Constants and Definitions

        private string _textToAskLanguage;

        #endregion

        #region Public Vars

        public int CacheVersion => 8;

        public bool IsFeatureEnabled { get; set; }

        public string TextToAskLanguage
        {
            set { _textToAskLanguage = value; }
        }

        /// <summary>
        /// Zero means nothing chosen yet, so GetLanguagesRequest sends the configured language
        /// instead.
        /// </summary>
        public int LastSelectedLanguageId { get; set; }

        /// <summary>
        /// Starts empty so counts and lookups work before any reply; GetLanguagesResponse replaces
        /// it.
        /// </summary>
        public List<Language> Languages { get; set; } = new List<Language>();

        /// <summary>
        /// Gets or sets the default language identifier.
        /// </summary>
        /// <value>
        /// The default language identifier.
        /// </value>
        public int DefaultLanguageId { get; set; }

        #endregion
    }
}
