/*
 * Holds a delivery fee together with checkout and execution time bounds and several availability
 * flags, mapped to camel-case JSON fields through Newtonsoft attributes.
 */
using SyveTor.Core.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace SyveTor.DigitalOrdering.Model
{
    public class DeliveryFeeOrderingTime
    {
        /// <summary>
        /// Every property here is a non-nullable value type or a string, so when reading JSON the
        /// Ignore setting makes an explicit null leave the property at its default (0, false,
        /// DateTime.MinValue) instead of failing.
        /// </summary>
        [JsonProperty("deliveryFee", NullValueHandling = NullValueHandling.Ignore)]
        public decimal DeliveryFee { get; set; }

        [JsonProperty("minimalCheckoutTime", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime MinimalCheckoutTime { get; set; }

        [JsonProperty("maximalCheckoutTime", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime MaximalCheckoutTime { get; set; }

        [JsonProperty("minimalExecutionTime", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime MinimalExecutionTime { get; set; }
        
        [JsonProperty("orderingAvailable", NullValueHandling = NullValueHandling.Ignore)]
        public bool OrderingAvailable { get; set; }

        [JsonProperty("digitalOrderingProcessAcceptable", NullValueHandling = NullValueHandling.Ignore)]
        public bool DigitalOrderingProcessAcceptable { get; set; }

        [JsonProperty("calculationStatus", NullValueHandling = NullValueHandling.Ignore)]
        public string CalculationStatus { get; set; }

        [JsonProperty("isValidCheckoutPeriod", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsValidCheckoutPeriod { get; set; }

        [JsonProperty("isValidOrderType", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsValidOrderType { get; set; }
    }
}
