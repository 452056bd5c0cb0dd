/*
 * Holds the result of an order precheck as Newtonsoft.Json maps it to and from its JSON field
 * names. It carries acceptance, money amounts, the minimal order time and per-item messages.
 * MinimalOrderDateTime is never read from or written to JSON and is left for code outside the JSON
 * mapping to set.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace SyveTor.DigitalOrdering.Model
{
    public class Precheck
    {
        /// <summary>
        /// Starts at DateTime.MinValue, the value of a default-constructed DateTime, until code
        /// sets it.
        /// </summary>
        [JsonIgnore]
        public DateTime MinimalOrderDateTime { get; set; } = new DateTime();

        [JsonProperty("accepted")]
        public bool Accepted { get; set; }

        /// <summary>
        /// These members are non-nullable value types, so when serializing they are always written;
        /// when deserializing, a JSON null is skipped and the member keeps its current value.
        /// </summary>
        [JsonProperty("subtotal", NullValueHandling = NullValueHandling.Ignore)]
        public decimal Subtotal { get; set; }

        [JsonProperty("tax", NullValueHandling = NullValueHandling.Ignore)]
        public decimal Tax { get; set; }

        /// <summary>
        /// The converter reads and writes this value as an ISO 8601 date string.
        /// </summary>
        [JsonProperty("minimalOrderTime", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime MinimalOrderTime { get; set; }

        [JsonProperty("deliveryFee", NullValueHandling = NullValueHandling.Ignore)]
        public decimal DeliveryFee { get; set; }

        [JsonProperty("serviceFee", NullValueHandling = NullValueHandling.Ignore)]
        public decimal ServiceFee { get; set; }

        [JsonProperty("deliveryVendorDuration", NullValueHandling = NullValueHandling.Ignore)]
        public int VendorDuration { get; set; }

        [JsonProperty("discount", NullValueHandling = NullValueHandling.Ignore)]
        public decimal Discount { get; set; }

        /// <summary>
        /// Starts as an empty list, so a response without a "messages" field still gives callers a
        /// list to iterate.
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
