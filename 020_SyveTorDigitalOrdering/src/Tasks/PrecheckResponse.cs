using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Tasks;
using SyveTor.DigitalOrdering.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Tasks
{
    /// <summary>
    /// The server's check of the order: whether it is accepted, the amounts it computed and, when
    /// not accepted, the cart items it rejects.
    /// </summary>
    public class PrecheckResponse : BaseLpJsonResponse
    {
        public Precheck Precheck { get; private set; } = new Precheck();

        public bool Accepted => Precheck.Accepted;
        public decimal Tax => Precheck.Tax;
        public decimal DeliveryFee => Precheck.DeliveryFee;
        public decimal ServiceFee => Precheck.ServiceFee;
        public decimal Discount => Precheck.Discount;
        public int VendorDuration => Precheck.VendorDuration;

        /// <summary>
        /// The ids of the rejected items (null for a message about the order as a whole).
        /// </summary>
        public List<string> ItemIds => Precheck.Messages.Select(message => message.ItemId).ToList();

        /// <summary>
        /// A rejection that names no item: ordering is unavailable as such.
        /// </summary>
        public bool IsDOUnavailable => Precheck.Messages.Any(message => message.ItemId == null);

        protected override void ParseJson(JObject root)
        {
            Precheck = root.ToObject<Precheck>() ?? new Precheck();
        }
    }
}
