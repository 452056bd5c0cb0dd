using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Tasks
{
    /// <summary>
    /// POST that asks the server for the order's delivery fee, its checkout window and the earliest
    /// time it can be made, for the process, the outlet or district and the chosen time.
    /// </summary>
    public class DeliveryFeeOrderingTimeRequest : BaseLpJsonRequest
    {
        private readonly DOOrder _order;

        public override HttpMethod Method => HttpMethod.Post;

        public override string Url => Engine.Instance.Configuration.Server.Combine("/do-menu/api/v1/order/delivery-fee-ordering-time");

        public DeliveryFeeOrderingTimeRequest(DOOrder order)
        {
            _order = order;
        }

        protected override void WriteJson()
        {
            JObject.Add("clientId", Engine.Instance.Credentials.ClientId);
            JObject.Add("processId", _order.ProcessId);
            JObject.Add("processType", JToken.FromObject(_order.Process.Type).ToString());
            if (_order.IsDeliveryOrCatering())
            {
                JObject.Add("districtId", _order.SelectedRegionId);
            }
            else
            {
                JObject.Add("outletId", _order.OutletId);
            }

            JObject.Add("completeOrderTime", new JObject
            {
                { "type", _order.IsAsap ? "ASAP" : "CUSTOM" },
                { "date", LpDateTime.DateToStringServerFormat(_order.OrderDate) },
                { "timeFrom", LpDateTime.TimeToStringServerFormat(_order.OrderTimeFrom) }
            });
        }
    }
}
