/*
 * Builds the make-payment request body for a digital ordering order and, once paying has finished,
 * finds the matching paid order. The constructor fixes the order and its total.
 * AddMakePaymentRequest writes the order's place, time, form, table, money breakdown and cart
 * lines into the given JSON, using WriteCartItems for both item and gift lines.
 * OnMakePaymentCompleted refreshes the module's orders and sets PaidOrder, which FailReason reads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.Payment;
using SyveTor.Payment.Gates;
using SyveTor.Payment.Model;
using SyveTor.Texts;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// Paying for a digital ordering order: the order goes to the payment server in the
    /// make-payment request's "handler" object; once paid, the order comes back with the orders
    /// request as PaidOrder.
    /// </summary>
    public abstract class DigitalOrderingPaymentObject : IPaymentObject
    {
        protected DOOrder Order { get; }

        /// <summary>
        /// The order as the server has it after the payment; set by OnMakePaymentCompleted.
        /// </summary>
        public DOPaidOrder PaidOrder { get; private set; }

        /// <summary>
        /// Why the paid order failed, as the server's status text tells it.
        /// </summary>
        public string FailReason => string.IsNullOrEmpty(PaidOrder?.StatusString)
            ? I18N.PAYMENT_ERROR_SERVER_ERROR
            : PaidOrder.StatusString;

        protected DigitalOrderingPaymentObject(DOOrder order)
        {
            Order = order;
            // Total is taken once here, with the tip percent selected at this moment; the
            // request's "total" sends this property, so a later tip change reaches the server only
            // if Total is set again.
            Total = order.GetTotal(order.SelectedTipPercent);
        }

        public PaymentPurposeType PaymentType => PaymentPurposeType.DIGITAL_ORDERING;

        /// <summary>
        /// The outlet that takes the order: the district's outlet for delivery and catering.
        /// </summary>
        public string SalesOutletId => (Order.IsDeliveryOrCatering()
            ? (Order.CurrentZone as DODistrict)?.AssociatedOutletId ?? 0
            : Order.OutletId).ToString();

        public decimal Total { get; set; }

        public void AddMakePaymentRequest(JObject json)
        {
            json.Add("processId", Order.ProcessId);
            json.Add("quoteOrderGuid", Order.OrderQuoteGuid);
            // Delivery and catering send the building coordinates, both address lines and the
            // district; any other process sends only the outlet id.
            if (Order.IsDeliveryOrCatering())
            {
                json.Add("coordinatesBuilding", new JObject
                {
                    { "lat", Order.DeliveryPlace.Latitude },
                    { "lon", Order.DeliveryPlace.Longitude }
                });
                json.Add("addressBuilding", Order.Address);
                json.Add("addressApartment", Order.Address2);
                json.Add("districtId", Order.SelectedRegionId);
            }
            else
            {
                json.Add("outletId", Order.OutletId);
            }

            // An ASAP order is dated by its AsapTime, any other by its OrderDate; both send
            // OrderTimeFrom as the start.
            var completeOrderTime = new JObject
            {
                { "type", Order.IsAsap ? "ASAP" : "CUSTOM" },
                { "date", LpDateTime.DateToStringServerFormat(Order.IsAsap ? Order.AsapTime : Order.OrderDate) },
                { "timeFrom", LpDateTime.TimeToStringServerFormat(Order.OrderTimeFrom) }
            };
            // Only delivery and catering send an end time, so their time is a window and other
            // processes give a start alone.
            if (Order.IsDeliveryOrCatering())
            {
                completeOrderTime.Add("timeTo", LpDateTime.TimeToStringServerFormat(Order.OrderTimeTo));
            }

            json.Add("completeOrderTime", completeOrderTime);
            if (Order.Form?.CurrentFilledFormId != null)
            {
                json.Add("filledFormId", Order.Form.CurrentFilledFormId);
            }

            if (!string.IsNullOrEmpty(Order.ScannedTableNumber))
            {
                json.Add("tableNumber", Order.ScannedTableNumber);
            }

            // The fee, tip and tax parts come from the order's getters, but "total" is the stored
            // Total rather than their sum.
            json.Add("payment", new JObject
            {
                { "subtotal", Order.GetSubtotal() },
                { "tipPercent", Order.SelectedTipPercent },
                { "tipAmount", Order.GetTip(Order.SelectedTipPercent) },
                { "deliveryFee", Order.GetDeliveryFee() },
                { "serviceFee", Order.GetServiceFee() },
                { "tax", Order.GetTax() },
                { "total", Total }
            });
            // Item and gift lines are split by IsGift and written by the same method, so a line
            // goes into exactly one of the two arrays.
            json.Add("items", WriteCartItems(Order.Cart.Entities.Where(item => !item.IsGift)));
            json.Add("gifts", WriteCartItems(Order.Cart.Entities.Where(item => item.IsGift)));
        }

        internal static JArray WriteCartItems(IEnumerable<CartMenuItem> cartItems)
        {
            var items = new JArray();
            foreach (var cartItem in cartItems)
            {
                var item = new JObject();
                // A gift line sends its linked present id, its menu item uuid and its price in
                // points; a menu position sends its own id, its category and its money price.
                if (cartItem.MenuItem is GiftPosition gift)
                {
                    item.Add("menuItemUuid", gift.MenuItemUuid);
                    item.Add("id", gift.LinkedPresentId);
                    item.Add("price", gift.Prices.PointsCount);
                }
                else
                {
                    item.Add("id", cartItem.Id);
                    item.Add("categoryUuid", cartItem.CategoryUuid);
                    item.Add("price", cartItem.MenuItem.Price);
                }

                item.Add("count", cartItem.Count);
                item.Add("title", cartItem.Label);
                var groups = new JArray();
                // Groups with no selected modifier are left out; each modifier's price is its cart
                // price, which is zero for the buy-one-get-one free one.
                foreach (var group in cartItem.CartGroupModifiers.Where(group => group.CountOfSelectedModifiers > 0))
                {
                    groups.Add(new JObject
                    {
                        { "id", group.Id },
                        { "modifiers", new JArray(group.SelectedModifiers.Select(modifier => new JObject
                            {
                                { "id", modifier.Id },
                                { "price", modifier.Price }
                            })) }
                    });
                }

                item.Add("modifiersGroups", groups);
                items.Add(item);
            }

            return items;
        }

        /// <summary>
        /// The payment types the order's outlet or district accepts.
        /// </summary>
        public List<PaymentMethodType> GetAvailablePaymentMethods()
        {
            // With no zone or no payment types on it, the list is empty rather than null.
            return Order.CurrentZone?.PaymentTypes?.ToList() ?? new List<PaymentMethodType>();
        }

        public virtual async Task<(bool, bool)> OnPrePaymentActions()
        {
            // The base returns (true, false) with no checks; subclasses may override this to do
            // work before paying.
            return (true, false);
        }

        /// <summary>
        /// Fetches the orders to get the paid one: the order with this order's id, else the
        /// latest one.
        /// </summary>
        public virtual async Task OnMakePaymentCompleted()
        {
            var module = DigitalOrderingModule.Instance;
            // A non-blocking update shows no connection message, and its result is ignored, so
            // PaidOrder is picked from whatever orders the module holds afterwards.
            await module.UpdateOrders(false);
            // The id match is skipped when this order's id is 0; then the first order in
            // DOPaidOrder's own sort order is taken, and with no orders at all a placeholder with
            // Failed status, for which FailReason gives the generic server error when its status
            // text is empty.
            PaidOrder = module.Orders.FirstOrDefault(order => order.OrderId == Order.OrderId && Order.OrderId != 0)
                        ?? module.Orders.OrderBy(order => order).FirstOrDefault()
                        ?? new DOPaidOrder { OrderStatus = OrderStatus.Failed };
            LpLogger.LOG_I($"DigitalOrderingPaymentObject: paid order {PaidOrder.OrderId}, status {PaidOrder.OrderStatus}");
        }

        /// <summary>
        /// The base class does nothing on failure; the arguments are for overriding classes.
        /// </summary>
        public virtual void OnMakePaymentFailed(string message, bool wasLpConnectionProblemsMessageShown,
            IErrorPaymentCallback errorPaymentCallback = null, bool isPostponedMessageNeeded = false)
        {
        }

        public void OnBankCardAdded()
        {
        }
    }
}
