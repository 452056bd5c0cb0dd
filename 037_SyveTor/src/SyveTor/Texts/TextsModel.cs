/*
 * Holds downloaded texts keyed by id together with their version, and looks up an id first in
 * those texts and then in the bundled app language resources.
 */
using System.Collections.Generic;
using SyveTor.Core.Modules;
using TorriDor.Droid.Texts;

namespace SyveTor.Texts
{
    /// <summary>
    ///     Модель для работы с текстами
    /// </summary>
    [System.Serializable]
    public class TextsModel : IModuleModel
    {
        public int CacheVersion => 8;

        /// <summary>
        ///     Версия
        /// </summary>
        public long Version { get; set; }

        public Dictionary<string, string> TextsDictionary { get; } = new Dictionary<string, string>();

        public TextsModel() { }

        /// <summary>
        ///     Индексатор для вывода текста
        /// </summary>
        /// <param name="id"></param>
        public string this[string id]
        {
            get
            {
                string text;
                // Downloaded texts win over bundled ones; when the resources also lack the id,
                // ResourceManager.GetString returns null, which the indexer passes on.
                if (TextsDictionary.TryGetValue(id, out text))
                {
                    return text;
                }

                string localResourceString = AppLanguage.ResourceManager.GetString(id);
                return localResourceString;
            }
        }

        public void Add(string key, string value)
        {
            // A repeated key replaces the earlier value instead of throwing as Dictionary.Add
            // would.
            if (TextsDictionary.ContainsKey(key))
            {
                TextsDictionary[key] = value;
            }
            else
            {
                TextsDictionary.Add(key, value);
            }
        }
    }
}
