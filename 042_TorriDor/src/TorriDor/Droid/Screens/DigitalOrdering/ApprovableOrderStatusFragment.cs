/*
 * Shows the status of one digital-ordering order and, while the order waits for approval, buttons
 * to approve or reject it. The order is looked up by the id that InitBundle put in the arguments.
 * ShowOrder fills the status texts and the button visibility from that order. Approving awaits
 * OpenApprove off the UI thread and then redraws through ShowOrder, while rejecting calls
 * OnOrderCookingNotApproved on the module.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Widget;
using Android.Views;
using Android.OS;
using SyveTor.Core.Texts;
using SyveTor.DigitalOrdering;
using SyveTor.Core.UI;
using SyveTor.Core;
using SyveTor.Core.Messages;
using TorriDor.Droid.Screens.Viewhelpers;
using TorriDor.Droid.Fragments;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Utils.Androidextensions;
using TorriDor.Droid.Base.Screens;
using SyveTor.DigitalOrdering.Model;

namespace TorriDor.Droid.Screens.DigitalOrdering
{
    public class ApprovableOrderStatusFragment : RootScreenFragment
    {
        protected override int LayoutResource => Resource.Layout.ApprovableOrderStatus;

        public const string OrderId = "ORDER_ID";
        private DOPaidOrder _order;
        private View _rootView;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.DOStatusScreen;

        /// <summary>
        /// Use this with NewInstance: OnCreate reads back the key written here.
        /// </summary>
        public static Bundle InitBundle(int orderId)
        {
            var data = new Bundle();
            data.PutInt(OrderId, orderId);
            return data;
        }

        public static ApprovableOrderStatusFragment NewInstance(Bundle fragmentArguments)
        {
            ApprovableOrderStatusFragment fragment = new ApprovableOrderStatusFragment();
            fragment.Arguments = fragmentArguments;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // A missing id reads as -1. If no order matches, _order stays null and ShowOrder
            // leaves the layout as inflated.
            _order = DigitalOrderingModule.Instance.Orders.FirstOrDefault(o => o.OrderId == Arguments.GetInt(OrderId, -1));
            base.OnCreate(savedInstanceState);
        }

        protected override void SetupView(View rootView)
        {
            _rootView = rootView;
            rootView.FindViewById<BottomButton>(Resource.Id.bt_approve).SetActionButtonClick((sender, e) =>
            {
                // OpenApprove runs on a pool thread. The view update is sent back with
                // RunOnUiThread and is skipped if the fragment has no Activity by then.
                Task.Run(async () =>
                {
                    await DigitalOrderingModule.Instance.Controller.OpenApprove(_order);
                    // ShowOrder reads the same _order instance, so it shows whatever state
                    // OpenApprove left on it.
                    Activity?.RunOnUiThread(ShowOrder);
                });
            });
            rootView.FindViewById<BottomButton>(Resource.Id.bt_reject).SetActionButtonClick((sender, e) =>
            {
                // Unlike approve, rejecting does not refresh this screen here.
                DigitalOrderingModule.Instance.OnOrderCookingNotApproved();
            });
            ShowOrder();
        }

        /// <summary>
        /// The order's status, number and hint; the buttons only while it waits for approval.
        /// </summary>
        private void ShowOrder()
        {
            // SetupView stores _rootView before its first call to this method, so a null order is
            // what usually ends the method early.
            if (_order == null || _rootView == null)
            {
                return;
            }

            _rootView.FindViewById<TextView>(Resource.Id.order_status).Text = _order.StatusString;
            _rootView.FindViewById<TextView>(Resource.Id.order_number).SetTextAndVisibility(_order.GetOrderCardNumberText());
            _rootView.FindViewById<TextView>(Resource.Id.order_card_hint).SetTextAndVisibility(_order.GetOrderCardHintText());
            var approve = _rootView.FindViewById<BottomButton>(Resource.Id.bt_approve);
            // The shared I18N text is used when the order has no approve title of its own.
            approve.ActionText.Text = _order.ApproveButtonTitle ?? I18N.YES_APPROVE_ORDER;
            // For example, with NeedToShowApproveButton true and WasApproved false both buttons
            // show; once WasApproved is true both are gone.
            var waiting = _order.NeedToShowApproveButton && !_order.WasApproved;
            approve.Visibility = waiting ? ViewStates.Visible : ViewStates.Gone;
            var reject = _rootView.FindViewById<BottomButton>(Resource.Id.bt_reject);
            reject.ActionText.Text = I18N.NOT_NOW;
            // Reject always copies approve's visibility, so the two buttons appear and disappear
            // as a pair.
            reject.Visibility = approve.Visibility;
        }

    }
}
