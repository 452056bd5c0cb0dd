/*
 * Maps the menu's JSON "settings" object. Its settings start as a new instance, so the tax flag
 * defaults to false.
 */
using System;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu
{
    [Serializable]
    public class MenuMetaData
    {
        [JsonProperty(PropertyName = "settings")]
        public Settings MetaDataSettings { get; set; } = new Settings();
        
        [Serializable]
        public class Settings
        {
            [JsonProperty(PropertyName = "taxIncludedInPrice")]
            public bool TaxIncludedInPrice { get; set; }
        }
    }
}
