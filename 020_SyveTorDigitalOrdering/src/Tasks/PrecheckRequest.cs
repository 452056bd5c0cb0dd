/*
 * Serialises the current order into the precheck body: the process, where it goes, the subtotal
 * and the cart's entities, each list written by DigitalOrderingPaymentObject.WriteCartItems.
 */
using System.Linq;
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.DigitalOrdering.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Tasks
{
    /// <summary>
    /// POST that asks the server to check the current order before checkout: the process, the
    /// outlet or district, the subtotal and the cart's items and gifts.
    /// </summary>
    public class PrecheckRequest : BaseLpJsonRequest
    {
        private readonly DOOrder _order;

        public override HttpMethod Method => HttpMethod.Post;

        public override string Url => Engine.Instance.Configuration.Server.Combine("/do-menu/api/v1/order/precheck");

        public PrecheckRequest(DOOrder order)
        {
            _order = order;
        }

        protected override void WriteJson()
        {
            JObject.Add("clientId", Engine.Instance.Credentials.ClientId);
            JObject.Add("processId", _order.ProcessId);
            // The type goes through Json.NET and then ToString, so it appears in whatever form
            // that serializer gives the enum.
            JObject.Add("processType", JToken.FromObject(_order.Process.Type).ToString());
            // Delivery and catering send the selected district, every other process sends the
            // outlet, so the body holds only one of the two ids.
            if (_order.IsDeliveryOrCatering())
            {
                JObject.Add("districtId", _order.SelectedRegionId);
            }
            else
            {
                JObject.Add("outletId", _order.OutletId);
            }

            JObject.Add("subtotal", _order.GetSubtotal());
            // The IsGift flag splits the cart: each entity lands in exactly one of "items" or
            // "gifts".
            JObject.Add("items", DigitalOrderingPaymentObject.WriteCartItems(_order.Cart.Entities.Where(item => !item.IsGift)));
            JObject.Add("gifts", DigitalOrderingPaymentObject.WriteCartItems(_order.Cart.Entities.Where(item => item.IsGift)));
        }
    }
}
