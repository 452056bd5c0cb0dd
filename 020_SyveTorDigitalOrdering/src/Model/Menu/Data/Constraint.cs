using System;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    /// <summary>
    /// A limit of a modifier group: a count, a sum of money or a sum of points.
    /// </summary>
    [Serializable]
    public class Constraint
    {
        [JsonProperty("quantity")]
        public int Quantity { get; set; }

        [JsonProperty("costMoney")]
        public decimal CostMoney { get; set; }

        [JsonProperty("costPoints")]
        public decimal CostPoints { get; set; }
    }
}
