/*
 * Holds a modifier's JSON data, with a price container and a raw description that is turned into
 * the current language on every read. Image is left out of JSON and stays null until SetupImage
 * builds a preview with a placeholder from ImageUrl.
 */
using System;
using SyveTor.Images;
using SyveTor.Images.Model;
using SyveTor.DigitalOrdering.Utils;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    [Serializable]
    public class ModifierData : BaseEntityData
    {
        private string _description;

        [JsonProperty("image")]
        public string ImageUrl { get; set; }

        [JsonIgnore]
        public LPImage Image { get; set; }

        [JsonProperty("description")]
        public string Description { 
            get => DigitalOrderingTexts.TryToParseMultiLanguageValue(_description); 
            set => _description = value;
        }

        [JsonProperty("prices")]
        public CurrencyContainer Prices { get; set; } = new CurrencyContainer();

        public void SetupImage()
        {
            var image = ImageFactory.DefaultPreview(ImageUrl, "delivery-image").PlaceHolder().Build();
            Image = image;
        }
    }
}
