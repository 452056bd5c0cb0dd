using System.Linq;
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

namespace TorriDor.Droid.Screens.DigitalOrdering
{
    public class ApprovableOrderStatusFragment : RootScreenFragment
    {
        /// <summary>
        /// Lets the guest approve or reject cooking of one paid order.
        /// </summary>
        protected override int LayoutResourse => Resource.Layout.ApprovableOrderStatus;

        public const string OrderId = "ORDER_ID";
        private DOPaidOrder _order;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.DO_CREATED_INFO;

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
            // The order is looked up before base.OnCreate. A missing argument gives -1, and an id
            // not in the list leaves _order null, which is still passed on approval.
            _order = DigitalOrderingModule.Instance.Orders.FirstOrDefault(o => o.OrderId == Arguments.GetInt(OrderId, -1));
            base.OnCreate(savedInstanceState);
        }

        protected override void SetupView(View rootView)
        {
            rootView.FindViewById<BottomButton>(Resource.Id.bt_approve).SetActionButtonClick((sender, e) =>
            {
                DigitalOrderingModule.Instance.OnOrderCookingApproved(_order);
            });
            rootView.FindViewById<BottomButton>(Resource.Id.bt_reject).SetActionButtonClick((sender, e) =>
            {
                // Rejection takes no order, unlike approval.
                DigitalOrderingModule.Instance.OnOrderCookingNotApproved();
            });
        }

    }
}
