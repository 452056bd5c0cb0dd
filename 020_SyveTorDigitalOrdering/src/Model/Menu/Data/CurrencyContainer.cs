using System;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    /// <summary>
    /// The prices of a menu entity: in money and in loyalty points.
    /// </summary>
    [Serializable]
    public class CurrencyContainer
    {
        [JsonProperty("money")]
        public decimal Money { get; set; }

        [JsonProperty("points")]
        public decimal PointsCount { get; set; }

        /// <summary>
        /// The money price.
        /// </summary>
        [JsonIgnore]
        public decimal Price => Money;
    }
}
