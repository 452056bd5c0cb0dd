using System;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    /// <summary>
    /// A link from a menu item (or a subcategory) to a category, with its place in that category.
    /// </summary>
    [Serializable]
    public class CategorySetting
    {
        [JsonProperty("categoryId")]
        public string CategoryId { get; set; }

        [JsonProperty("sortOrder")]
        public long SortOrder { get; set; }
    }
}
