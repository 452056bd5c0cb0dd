/*
 * Turns the server's JSON reply into a DeliveryFeeOrderingTime and exposes its fields as read-only
 * properties that read through to Result.
 */
using System;
using SyveTor.Core.Tasks;
using SyveTor.DigitalOrdering.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Tasks
{
    /// <summary>
    /// The server's delivery fee and checkout window for the order; all defaults when the request
    /// failed.
    /// </summary>
    public class DeliveryFeeOrderingTimeResponse : BaseLpJsonResponse
    {
        /// <summary>
        /// Starts as a default instance, so the read-through properties below work even if
        /// ParseJson never runs.
        /// </summary>
        public DeliveryFeeOrderingTime Result { get; private set; } = new DeliveryFeeOrderingTime();

        public decimal DeliveryFee => Result.DeliveryFee;
        public DateTime MinimalCheckoutTime => Result.MinimalCheckoutTime;
        public DateTime MaximalCheckoutTime => Result.MaximalCheckoutTime;
        public DateTime MinimalExecutionTime => Result.MinimalExecutionTime;
        public bool IsValidCheckoutPeriod => Result.IsValidCheckoutPeriod;

        protected override void ParseJson(JObject root)
        {
            // The fallback keeps Result non-null should deserialization yield null.
            Result = root.ToObject<DeliveryFeeOrderingTime>() ?? new DeliveryFeeOrderingTime();
        }
    }
}
