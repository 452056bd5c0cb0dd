/*
 * Carries a pre-check reply for a digital order as JSON: whether it was accepted, the earliest
 * order time, the money totals and any per-item messages.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace SyveTor.DigitalOrdering.Model
{
    public class DoPreCheck
    {
        /// <summary>
        /// Read and written as an ISO 8601 string; a JSON null is skipped, which leaves
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty("minimalOrderTime", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime MinimalOrderTime { get; set; }

        [JsonProperty("accepted")]
        public bool Accepted { get; set; }        

        [JsonProperty("subtotal", NullValueHandling = NullValueHandling.Ignore)]
        public decimal Subtotal { get; set; }

        [JsonProperty("tax", NullValueHandling = NullValueHandling.Ignore)]
        public decimal Tax { get; set; }

        [JsonProperty("deliveryFee", NullValueHandling = NullValueHandling.Ignore)]
        public decimal DeliveryFee { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can iterate it when the key is absent.
        /// </summary>
        [JsonProperty("messages")]
        public List<Message> Messages { get; set; } = new List<Message>();

        public class Message
        {
            [JsonProperty("itemId")]
            public string ItemId { get; set; }

            [JsonProperty("text")]
            public string Text { get; set; }
        }
    }
}
