/*
 * Maps the shared id, visibility, POS and label fields of menu categories and items from JSON, and
 * prints an entity as its id and label.
 */
using System;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    /// <summary>
    /// Identity fields every menu entity carries in the menu JSON.
    /// </summary>
    [Serializable]
    public abstract class BaseEntityData
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// A menu item counts as visible only when this is DoVisibility.Active, as
        /// MenuItem.IsVisible checks.
        /// </summary>
        [JsonProperty("visibility")]
        public DoVisibility Visibility { get; set; }

        [JsonProperty("posId")]
        public string PosId { get; set; }

        [JsonProperty("posCode")]
        public string PosCode { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        public override string ToString()
        {
            // A null part becomes empty in the join, so id "c1" with no label gives "c1" and a
            // tab.
            return Id + "\t" + Label;
        }
    }
}
