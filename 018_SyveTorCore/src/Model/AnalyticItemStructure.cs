/*
 * Serializable item record passed to analytics trackers; when serialized with Newtonsoft JSON,
 * OutletId is written under the key "OID" and every other property keeps its own name.
 */
using System;
using Newtonsoft.Json;

namespace SyveTor.Core.Model
{
    [Serializable]
    public class AnalyticItemStructure
    {
        public string Id { get; set; }
        public string ItemName { get; set; }
        public string ItemCategory { get; set; }
        public double ItemPrice { get; set; }
        public string CouponName { get; set; }
        public string ItemBrand { get; set; }
        public int Quantity { get; set; }
        public string ShippingInfo { get; set; }
        public string Location { get; set; }

        [JsonProperty("OID")]
        public string OutletId { get; set; }

        public bool IsGiftItem { get; set; }
        public string TransactionId { get; set; }
    }
}
