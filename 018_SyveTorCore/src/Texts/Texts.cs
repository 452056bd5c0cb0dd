/*
 * Holds a serializable table of texts keyed by id, plus a version number. Construction seeds the
 * table from resources, or starts it empty if none load. Missing ids are logged and read as an
 * empty string. The cache layer stores it under a fixed file name and locks on the engine's shared
 * Texts instance.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Logger;

namespace SyveTor.Core.Texts
{
    [Serializable]
    public class Texts : Cache.LpSerializable<Texts>
    {
        public Dictionary<string, string> TextsDictionary { get; set; }
        public long Version { get; set; }

        public Texts()
        {
            TextsDictionary = Engine.Instance.Core.LoadTextsFromResources() ?? new Dictionary<string, string>();
        }

        public string this[string id]
        {
            get
            {
                if (TextsDictionary.ContainsKey(id))
                {
                    return TextsDictionary[id];
                }
                LpLogger.LOG_I("Cant find text with id: " + id, null, null);
                return "";
            }
        }

        public void Add(string key, string value)
        {
            // Assigning through the indexer for existing keys avoids the ArgumentException that
            // Dictionary.Add throws on duplicates, so Add works as an upsert.
            if (TextsDictionary.ContainsKey(key))
            {
                TextsDictionary[key] = value;
                return;
            }
            TextsDictionary.Add(key, value);
        }

        public override string FileName => "TextsCacheFileName";

        public override object LockObject => Engine.Instance.Texts;
    }
}
