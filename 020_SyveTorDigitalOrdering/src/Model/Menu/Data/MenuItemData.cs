using System;
using System.Collections.Generic;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Images;
using SyveTor.Images.Model;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    /// <summary>
    /// A menu position as received in menu JSON: prices, the categories it is listed in, its
    /// modifier groups and its availability.
    /// </summary>
    [Serializable]
    public class MenuItemData : BaseEntityData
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

        /// <summary>
        /// Not serialized; built by SetupImage from ImageUrl.
        /// </summary>
        [JsonIgnore]
        public LPImage Image { get; set; }

        [JsonProperty("prices")]
        public CurrencyContainer Prices { get; set; } = new CurrencyContainer();

        [JsonProperty("categories")]
        public List<CategorySetting> CategorySettings { get; set; } = new List<CategorySetting>();

        [JsonProperty("groupModifiers")]
        public List<GroupModifierData> GroupModifiers { get; set; } = new List<GroupModifierData>();

        [JsonProperty("availability")]
        public AvailabilityData Availability { get; set; }

        /// <summary>
        /// Set by the menu from the item's own availability, or else from its category's.
        /// </summary>
        [JsonIgnore]
        public AvailabilityInfo AvailabilityIntervalsInfo { get; set; }

        /// <summary>
        /// Computed by the menu (DoMenu.CalculateItemMinimalPrice).
        /// </summary>
        [JsonIgnore]
        public decimal MinimalPrice { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }

        [JsonProperty("tagColor")]
        public string TagColor { get; set; }

        public void SetupImage()
        {
            if (Image != null || string.IsNullOrEmpty(ImageUrl)) return;
            Image = ImageFactory.DefaultPreview(ImageUrl, "delivery-image").PlaceHolder().Build();
        }
    }

    /// <summary>
    /// Days ("mon".."sun") and the time of day ("HH:mm") a category or a menu item can be ordered.
    /// </summary>
    [Serializable]
    public class AvailabilityData
    {
        [JsonProperty("days")]
        public List<string> Days { get; set; } = new List<string>();

        [JsonProperty("from")]
        public string From { get; set; }

        [JsonProperty("to")]
        public string To { get; set; }

        public AvailabilityInfo ToInfo()
        {
            return new AvailabilityInfo(Days, From, To);
        }
    }
}
