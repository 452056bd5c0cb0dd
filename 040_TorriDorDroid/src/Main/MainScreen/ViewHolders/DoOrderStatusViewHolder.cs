/*
 * List row in the main screen showing an order's status card. Bind fills title, number, hint and
 * button visibility from the order. It also looks up the outlet's location when directions are
 * offered. A caller later passes the device location to SetDistanceText to display the distance to
 * the outlet. Clicks on the card, approve button and directions button all report to one listener.
 */
using Android.Locations;
using Android.Views;
using Android.Widget;
using SyveTor.Backend.UI;
using SyveTor.DigitalOrdering;
using TorriDor.Droid.Content;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Geofencing;
using TorriDor.Droid.Utils.Androidextensions;
using System;
using SyveTor.DigitalOrdering.Model;

namespace TorriDor.Droid.Main.MainScreen.ViewHolders
{
    public class DoOrderStatusViewHolder : MainScreenViewHolder
    {
		/// <summary>
		/// Always true here. The name suggests the list rebinds this row even when the data item is
		/// unchanged.
		/// </summary>
		public override bool ForceBind { get; } = true;

        private TextView _orderHint;
        private BottomButton _approveButton;
        private TextView _orderHeader;
        private TextView _orderNumber;
        private View _directionButton;
        private TextView _distanceText;

        private Location _outletLocation;
        
		/// <summary>
		/// JNI constructor used by the runtime when wrapping an existing Java object. It does no
		/// view lookup.
		/// </summary>
		public DoOrderStatusViewHolder(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public DoOrderStatusViewHolder(View view, Action<int, int> listener) : base(view)
        {
            _orderHeader = view.FindViewById<TextView>(Resource.Id.header);
            _orderNumber = view.FindViewById<TextView>(Resource.Id.order_number);
            _orderHint = view.FindViewById<TextView>(Resource.Id.order_card_hint);
            _approveButton = view.FindViewById<BottomButton>(Resource.Id.order_button);
            _directionButton = view.FindViewById(Resource.Id.order_directions_button);
            _distanceText = view.FindViewById<TextView>(Resource.Id.distance_text);

            var dimens = AndroidDimensions.Instance;
            // Padding is the screen padding minus a platform correction, truncated to int. For
            // example, 16.0 − 3.5 gives 12.
            var hPadding = (int) (dimens.ScreenPadding - dimens.GetHorizontalKitkatFix());
            var vPadding = (int) (dimens.ScreenPadding - dimens.GetVerticalKitkatFix());
            view.SetPadding(hPadding, vPadding, hPadding, vPadding);
            
            // The listener receives the position at click time and the clicked view's id. One
            // listener can therefore tell apart card, approve and directions taps.
            view.FindViewById<View>(Resource.Id.order_card).Click += (sender, args) => listener(AdapterPosition, (sender as View).Id);
            _approveButton.SetActionButtonClick((sender, e) => listener(AdapterPosition, (sender as View).Id));
            view.FindViewById(Resource.Id.order_directions_button).Click += (sender, args) => listener(AdapterPosition, (sender as View).Id);
        }

		public override void Bind(int position, IMainScreenElement dataItem)
        {
            // dataItem must be a DoOrderElement. Any other type makes the cast yield null and the
            // Order access throw.
            var order = (dataItem as DoOrderElement).Order;

            // Header text
            _orderHeader.SetTextAndVisibility(order.GetOrderCardTitleText());
            
            // Number order text
            _orderNumber.SetTextAndVisibility(order.GetOrderCardNumberText());
            
            // Hint text
            _orderHint.SetTextAndVisibility(order.GetOrderCardHintText());

            // Approve button 
            _approveButton.Visibility = order.NeedToShowApproveButtonOnOrderCard() ? ViewStates.Visible : ViewStates.Gone;
            _approveButton.ActionText.Text = order.ApproveButtonTitle;
			
            // Direction button
            var directionButtonVisible = order.NeedToShowDirectionsButtonOnOrderCard();
            _directionButton.Visibility = directionButtonVisible ? ViewStates.Visible: ViewStates.Gone;
            // The outlet location is looked up only when directions are offered. Otherwise
            // _outletLocation keeps whatever an earlier Bind set.
            if (directionButtonVisible)
            {
                _outletLocation = LocationClient.GetOutletLocation(order.Outlet);
            }
        }

        public void SetDistanceText(Location currentLocation)
        {
            // Until an outlet location is known the distance text is left unchanged.
            if (_outletLocation != null)
            {
                _distanceText.Text = LocationClient.GetDistanceLocation(_outletLocation, currentLocation);
            }
        }
    }
}
