/*
 * Builds the GET request that downloads a digital-ordering menu. It chooses between a full
 * download and a changes-only download, and fills the query string from the given order. The
 * constructor also writes ChangedOutletId on the module's current order. MenuResponse later reads
 * that value to decide which stored menu to fill, so this request must be built before its reply
 * is parsed.
 */
using System;
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.DigitalOrdering.Model;

namespace SyveTor.DigitalOrdering.Tasks
{
    public class MenuRequest : BaseLpJsonRequest
    {
        private readonly bool _changesRequest;

        public override HttpMethod Method => HttpMethod.Get;

        /// <summary>
        /// The path gets a "/changes" suffix only when the constructor decided on a changes
        /// request.
        /// </summary>
        public override string Url => Engine.Instance.Configuration.Server.Combine(
            "do-menu/api/v1/menu" + (_changesRequest ? "/changes" : ""));

        public MenuRequest(DOOrder currentOrder, MenuIdentificator menuId = null)
        {
            // A changes request is made only for the default menu (no menuId), and only once that
            // menu has been loaded, which shows as a LastModified different from the DateTime
            // default.
            _changesRequest = currentOrder.GetMenu(menuId).LastModified != default(DateTime) && menuId == null;
            if (_changesRequest)
            {
                // The stored version is sent back with six fractional digits and literal T and Z,
                // formatted with the invariant culture so the text does not depend on the device
                // locale.
                AddQuery("menuVersion", currentOrder.GetMenu().LastModified.ToString("yyyy-MM-ddTHH:mm:ss.ffffffZ", System.Globalization.CultureInfo.InvariantCulture));
            }

            AddQuery("partnerId", Engine.Instance.Configuration.PartnerId.ToString());

            string currentZoneId;
            if (menuId != null)
            {
                currentZoneId = menuId.ZoneId.ToString();
                DigitalOrderingModule.Instance.CurrentOrder.ChangedOutletId = menuId.ZoneId;
            }
            else
            {
                // No explicit zone: MenuResponse must fill the default menu.
                DigitalOrderingModule.Instance.CurrentOrder.ChangedOutletId = default(int);
                currentZoneId = currentOrder.IsDeliveryOrCatering()
                    ? currentOrder.SelectedRegionId.ToString()
                    : currentOrder.OutletId.ToString();
            }

            // Delivery and catering orders are keyed by district and all others by sales outlet.
            // The key follows the order's type even when the zone id comes from menuId.
            if (currentOrder.IsDeliveryOrCatering())
            {
                AddQuery("districtId", currentZoneId);
            }
            else
            {
                AddQuery("salesOutletId", currentZoneId);
            }

            AddQuery("orderingProcessId", currentOrder.ProcessId.ToString());
            AddQuery("orderingType", currentOrder.Process.Type.GetQueryName());
        }

        /// <summary>
        /// A GET carries no body, so nothing is written.
        /// </summary>
        protected override void WriteJson()
        {
        }
    }
}
