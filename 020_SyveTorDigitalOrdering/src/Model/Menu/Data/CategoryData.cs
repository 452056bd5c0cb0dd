using System;
using System.Collections.Generic;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Images;
using SyveTor.Images.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    /// <summary>
    /// A menu category as received in menu JSON, with its subcategories and availability.
    /// </summary>
    [Serializable]
    public class CategoryData : BaseEntityData
    {
        private string _description;

        [JsonProperty("description")]
        public string Description
        {
            get => DigitalOrderingTexts.TryToParseMultiLanguageValue(_description);
            set => _description = value;
        }

        [JsonProperty("image")]
        public string ImageUrl { get; set; }

        [JsonIgnore]
        public LPImage Image { get; set; }

        [JsonProperty("rootCategory")]
        public RootCategorySetting RootCategory { get; set; }

        [JsonProperty("viewType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public CategoryViewType ViewType { get; set; }

        [JsonProperty("subcategories")]
        public List<CategorySetting> Subcategories { get; set; } = new List<CategorySetting>();

        [JsonProperty("availability")]
        public AvailabilityData Availability { get; set; }

        [JsonIgnore]
        public AvailabilityInfo AvailabilityIntervalsInfo { get; set; }

        /// <summary>
        /// Set for the categories the menu builds for loyalty gifts.
        /// </summary>
        [JsonProperty("isGiftCategory")]
        public bool IsGiftCategory { get; set; }

        /// <summary>
        /// Ids of the menu items offered with this category's items in the cart; null when the
        /// category has no list.
        /// </summary>
        [JsonProperty("upsellItems")]
        public List<string> UpsellItemsIds { get; set; }

        public List<string> GetUpsellItemsIds() => UpsellItemsIds;

        public void SetupImage()
        {
            if (Image != null || string.IsNullOrEmpty(ImageUrl)) return;
            Image = ImageFactory.DefaultPreview(ImageUrl, "delivery-image").PlaceHolder().Build();
        }

        /// <summary>
        /// Marks a category shown at the top level of the menu, with its place there.
        /// </summary>
        [Serializable]
        public class RootCategorySetting
        {
            [JsonProperty("sortOrder")]
            public long SortOrder { get; set; }
        }

        public enum CategoryViewType
        {
            List,
            Grid
        }
    }
}
