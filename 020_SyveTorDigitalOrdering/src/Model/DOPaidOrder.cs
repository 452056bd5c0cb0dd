using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyveTor.Core.Model;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering.Model
{
    /// <summary>
    /// An order already sent to the server, as the orders request returns it: its status, number,
    /// time, address and lines. Filled by OrdersResponse.
    /// </summary>
    [Serializable]
    public class DOPaidOrder : IComparable<DOPaidOrder>
    {
        public int OrderId { get; set; }
        public long Version { get; set; }
        public OrderStatus OrderStatus { get; set; }
        public OrderStatusToShow OrderStatusToShow { get; set; }
        public string StatusString { get; set; }
        public DoProcessType Type { get; set; }
        public int ProcessId { get; set; }
        public int DistrictId { get; set; }
        public Outlet Outlet { get; set; }
        public int OutletId => Outlet?.Id ?? 0;

        public string PosId { get; set; }
        public string CustomTextToShowInsteadOfPosId { get; set; }
        public string QueueNumber { get; set; }
        public string TableNumber { get; set; }

        public string ApproveButtonTitle { get; set; }
        public bool NeedToShowApproveButton { get; set; }
        public bool WasApproved { get; set; }

        public Place DeliveryPlace { get; set; }
        public string AddressBuilding { get; set; }
        public string AddressApartment { get; set; }
        public DeliveryTrackingInfoModel DeliveryTrackingInfo { get; set; }
        public string DeliveryServicePhoneToCall { get; set; }
        public string DeliveryServicePhoneToShow { get; set; }

        public DOOrder.CompleteOrderTypes CompleteOrderType { get; set; }
        public DateTime Date { get; set; }
        public TimeSpan TimeFrom { get; set; }
        public TimeSpan TimeTo { get; set; }

        public decimal Total { get; set; }
        public decimal ServiceFee { get; set; }
        public decimal Discount { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal Tax { get; set; }
        public decimal Tips { get; set; }

        public string CardMaskedPan { get; set; }
        public int BoundBankCardId { get; set; }
        public string OrderingChannel { get; set; }
        public string PaymentType { get; set; }

        /// <summary>
        /// The lines as the server sent them.
        /// </summary>
        public List<ServerCartMenuItem> ServerEntities { get; set; } = new List<ServerCartMenuItem>();

        /// <summary>
        /// The lines built again from the current menu when the order is repeated.
        /// </summary>
        public List<CartMenuItem> Entities { get; set; } = new List<CartMenuItem>();

        public bool IsDeliveryType => Type == DoProcessType.Delivery;

        /// <summary>
        /// How the order is named in a chooser: its delivery address or its outlet.
        /// </summary>
        public string GetProcessesDialogName()
        {
            return IsDeliveryOrCatering() ? ShortAddress ?? Address : Outlet?.Name ?? Address;
        }

        public bool IsDeliveryOrCatering() => Type.IsDeliveryOrCatering();

        /// <summary>
        /// The delivery address for delivery and catering, the outlet's address otherwise.
        /// </summary>
        public string Address
        {
            get
            {
                if (!IsDeliveryOrCatering()) return Outlet?.Address;
                var address = DeliveryPlace?.Address ?? AddressBuilding;
                return string.IsNullOrWhiteSpace(AddressApartment) ? address : address + ", " + AddressApartment;
            }
        }

        /// <summary>
        /// Street and house of the delivery place.
        /// </summary>
        public string ShortAddress => DeliveryPlace?.MainAddress ?? AddressBuilding;

        /// <summary>
        /// An order the guest confirms (approves) in the app; it then gets a queue number.
        /// </summary>
        public bool IsApprovable() => NeedToShowApproveButton || !string.IsNullOrEmpty(QueueNumber);

        /// <summary>
        /// Approved, but the queue number has not come yet.
        /// </summary>
        public bool IsPendingQueueNumber => WasApproved && string.IsNullOrWhiteSpace(QueueNumber);

        public string GetFormattedNumber()
        {
            return !string.IsNullOrWhiteSpace(QueueNumber) ? QueueNumber : PosId;
        }

        /// <summary>
        /// The header of the order's card on the main screen, by the order's type.
        /// </summary>
        public string GetOrderCardTitleText()
        {
            switch (Type)
            {
                case DoProcessType.PickUp: return I18N.ORDER_NUMBER_HEADER_PICK_UP;
                case DoProcessType.Delivery: return I18N.ORDER_NUMBER_HEADER_DELIVERY;
                case DoProcessType.Catering: return I18N.ORDER_NUMBER_HEADER_CATERING;
                case DoProcessType.EatIn: return I18N.ORDER_NUMBER_HEADER_EAT_IN;
                default: return I18N.ORDER_NUMBER_HEADER;
            }
        }

        /// <summary>
        /// The server asks for the approve button, and the guest has not approved yet.
        /// </summary>
        public bool NeedToShowApproveButtonOnOrderCard() => NeedToShowApproveButton && !WasApproved;

        /// <summary>
        /// Directions lead to the outlet, so only orders collected at one show them.
        /// </summary>
        public bool NeedToShowDirectionsButtonOnOrderCard() => !IsDeliveryOrCatering() && Outlet != null;

        public string GetFormattedTimeValue()
        {
            var time = LpDateTime.TimeToStringCurrentFormat(TimeFrom);
            if (IsDeliveryOrCatering() && TimeTo > TimeFrom)
                time += " - " + LpDateTime.TimeToStringCurrentFormat(TimeTo);
            return Date.Date == DateTime.Today
                ? I18N.TODAY + ", " + time
                : Date.ToString("MMM d", CultureInfo.CurrentCulture) + ", " + time;
        }

        /// <summary>
        /// A processed order with menu lines can be ordered again.
        /// </summary>
        public bool CanRepeatOrder()
        {
            return OrderStatus == OrderStatus.Processed && ServerEntities != null && ServerEntities.Any(item => !item.IsGift);
        }

        /// <summary>
        /// The order's process and its outlet (or delivery district) must still be offered.
        /// </summary>
        public bool IsRepeatOrderAvailable(out string reason)
        {
            reason = "";
            var process = DigitalOrderingModule.Instance.Processes?.FirstOrDefault(p => p.Id == ProcessId);
            if (process == null) return false;
            if (IsDeliveryOrCatering())
                return DistrictId == 0 || process.Districts.Any(district => district.Id == DistrictId);
            return Outlet != null && process.Outlets.Any(outlet => outlet.Id == Outlet.Id);
        }

        /// <summary>
        /// The latest order first.
        /// </summary>
        public static int PriorityComparator(DOPaidOrder first, DOPaidOrder second)
        {
            var result = (second.Date + second.TimeFrom).CompareTo(first.Date + first.TimeFrom);
            return result != 0 ? result : second.OrderId.CompareTo(first.OrderId);
        }

        public int CompareTo(DOPaidOrder other)
        {
            return PriorityComparator(this, other);
        }
    }

    /// <summary>
    /// The courier tracking of a delivery order.
    /// </summary>
    [Serializable]
    public class DeliveryTrackingInfoModel
    {
        public int DeliveryTrackingInfoId { get; set; }
        public string TrackingUrl { get; set; }
        public string CourierName { get; set; }
        public string CourierPhone { get; set; }
        public string TrackingId { get; set; }
    }
}
