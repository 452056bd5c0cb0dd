/*
 * Shows the delivery cart as a vertical list and keeps an empty-cart icon matched to the item
 * count MenuModule reports. The nested CartAdapter builds one row per cart item. Its row buttons
 * change counts through MenuModule.ApplyItemCountToCart, redraw the list and then raise ItemClick,
 * so the activity checks again whether the cart is empty. OnStart and OnContentUpdated refresh the
 * adapter and run the same empty check. Both depend on OnCreate having found the icon view and
 * created the adapter.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using SyveTor.Core.Texts;
using SyveTor.Menu;
using Android.Support.V7.Widget;
using Android.Views;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Utils.Androidextensions;
using Stream = SyveTor.Core.Networking.Stream;
using TextView = Android.Widget.TextView;

namespace TorriDor.Droid.Screens.Delivery
{
    /// <summary>
    /// The activity runs as a single instance and only in portrait. Its Up-navigation parent is
    /// declared twice: through ParentActivity and through the support-library metadata entry.
    /// </summary>
    [Activity(Theme = "@style/SyveTorTheme",
        LaunchMode = Android.Content.PM.LaunchMode.SingleInstance,
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        ParentActivity = typeof(DeliveryItemActivity))]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "frontend.activities.ItemActivity")]
    public class DeliveryCartActivity : BaseDelivery
    {
        /// <summary>
        /// Set in OnCreate and read by every later lifecycle method and by OnItemClick. It is
        /// visible only when GetCartItems().Count is 0, so a cart with one item hides it.
        /// </summary>
        private TextView _noItemsIcon;
        /// <summary>
        /// Its ItemClick event is the only way a row button press reaches this activity.
        /// </summary>
        private CartAdapter _cardListAdapter;
        public override SyveTor.Core.UI.ApplicationScreenType ScreenType => SyveTor.Core.UI.ApplicationScreenType.DeliveryCart;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_delivery_cart);

            SupportActionBar.Title = I18N.CART_HEADER;
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            ShowPointsAction = false;

            _noItemsIcon = FindViewById<TextView>(Resource.Id.NoItemsIcon);
            _noItemsIcon.SetIconFontSymbol("o");
            // The icon starts hidden and is re-evaluated whenever the rows are rebuilt or a row
            // button is pressed.
            _noItemsIcon.Visibility = ViewStates.Gone;

            var recyclerView = FindViewById<RecyclerView>(Resource.Id.RecyclerView);

            _cardListAdapter = new CartAdapter(this);
            // Subscribing here lets the activity check the cart again after a row change, without
            // the adapter knowing about the icon.
            _cardListAdapter.ItemClick += OnItemClick;

            recyclerView.HasFixedSize = true;

            var layoutManager = new LinearLayoutManager(this);

            recyclerView.SetLayoutManager(layoutManager);
            recyclerView.SetAdapter(_cardListAdapter);

            InitCartBar();
        }

        protected override void OnStart()
        {
            base.OnStart();
            // The adapter is refreshed before the empty check, so the list and the icon describe
            // the same cart each time the screen becomes visible again.
            _cardListAdapter.Update();
            _noItemsIcon.Visibility = MenuModule.Instance.GetCartItems().Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        private void OnItemClick(object sender, int e)
        {
            // The position argument is ignored. Only the size of the cart after the button's
            // effect decides the icon's visibility.
            _noItemsIcon.Visibility = MenuModule.Instance.GetCartItems().Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        protected override void OnContentUpdated(Bundle param = null)
        {
            base.OnContentUpdated(param);
            // After the base class has handled the update, the cart bar, the rows and the icon are
            // refreshed in that order.
            UpdateCartBar();
            _cardListAdapter.Update();
            _noItemsIcon.Visibility = MenuModule.Instance.GetCartItems().Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Up finishes this activity instead of building an intent for the parent.
                    // Returning true marks the menu item as handled.
                    Finish();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /*
         *****************************************************************************************************
         * Card List Adapter
         *****************************************************************************************************
         */

        private class CartAdapter : UniversalRecyclerAdapter<MenuCard>
        {
            /// <summary>
            /// Raised with the row's adapter position after a button's change has been applied and
            /// the list has been notified. It is not raised when an increment is refused at 99.
            /// </summary>
            public event EventHandler<int> ItemClick;
            private readonly Android.Content.Context _context;

            public CartAdapter(Android.Content.Context context)
            {
                _context = context;
            }

            /// <summary>
            /// Builds one row per cart item, in the order GetCartItems returns them. Each row uses
            /// the delivery_cart_item layout and is keyed by the card's Id. An empty cart gives an
            /// empty list.
            /// </summary>
            protected override IList<AdapterItem> GetAdapterItemList()
            {
                var items = new List<AdapterItem>();

                foreach (var menuCard in MenuModule.Instance.GetCartItems())
                {
                    var adapterItem = new AdapterItem(Resource.Layout.delivery_cart_item, menuCard.Id);
                    adapterItem.DataItem = menuCard;

                    items.Add(adapterItem);
                }

                return items;
            }

            protected override void OnSetupLayout(View rootView, AdapterViewHolder vh, int layoutId)
            {
                switch (layoutId)
                {
                    case Resource.Layout.delivery_cart_item:
                        var box = vh.FindViewById<TextView>(Resource.Id.Decrement);
                        var boxSumButton = vh.FindViewById<TextView>(Resource.Id.Increment);
                        var delItem = vh.FindViewById<TextView>(Resource.Id.del);

                        delItem.SetIconFontSymbol("l");
                        // Handlers are attached once, when the holder's layout is set up.
                        // vh.AdapterPosition is read when the click happens rather than captured
                        // here, so a recycled holder acts on the row it currently shows.
                        box.Click += (sender, args) => OnClick((View)sender, vh.AdapterPosition);
                        boxSumButton.Click += (sender, args) => OnClick((View)sender, vh.AdapterPosition);
                        delItem.Click += (sender, args) => OnClick((View)sender, vh.AdapterPosition);
                        break;
                }
            }

            protected override void ProceedWithItem(AdapterViewHolder viewHolder, AdapterItem adapterItem)
            {
                var item = adapterItem.DataItem;

                var ivCategoryImage = viewHolder.FindViewById<Android.Widget.ImageView>(Resource.Id.ImageView);
                var tvItemPrice = viewHolder.FindViewById<TextView>(Resource.Id.Price);
                var tvItemName = viewHolder.FindViewById<TextView>(Resource.Id.Title);
                var tvOrderCount = viewHolder.FindViewById<TextView>(Resource.Id.Count);

                // Without a preview image the view is made Invisible rather than Gone, so the row
                // layout keeps the image's space.
                if (item.PreviewImage != null)
                {
                    ShowListImage(item.PreviewImage, _context, ivCategoryImage, adapterItem);
                    ivCategoryImage.Visibility = ViewStates.Visible;
                }
                else
                {
                    ivCategoryImage.Visibility = ViewStates.Invisible;
                }

                // If PreviewText is null or blank, the title view keeps whatever text it already
                // had.
                if (!string.IsNullOrWhiteSpace(item.PreviewText))
                {
                    tvItemName.Text = item.PreviewText;
                }

                // The out value from GetPriceTextToShow is discarded; only the returned text is
                // shown.
                tvItemPrice.Text = item.GetPriceTextToShow(out _);
                tvOrderCount.Text = item.OrderCount.ToString();
            }

            private void OnClick(View sender, int adapterPosition)
            {
                var item = Items[adapterPosition].DataItem;

                switch (sender.Id)
                {
                    case Resource.Id.Increment:
                        // Counts stop at 99. A press at 99 returns early, so there is no list
                        // refresh and no ItemClick. Example: 98 becomes 99, and the next press
                        // does nothing.
                        if (item.OrderCount == 99)
                        {
                            return;
                        }
                        MenuModule.Instance.ApplyItemCountToCart(item.Id, item.OrderCount + 1);
                        break;

                    case Resource.Id.Decrement:
                        // Counts never go below 1. At 1 the cart is left unchanged, but the list
                        // is still redrawn and ItemClick is still raised. Example: 3 becomes 2.
                        if (item.OrderCount != 1)
                        {
                            MenuModule.Instance.ApplyItemCountToCart(item.Id, item.OrderCount - 1);
                        }
                        break;

                    case Resource.Id.del:
                        // Delete applies a count of 0 and then rebuilds Items from the cart, since
                        // the set of rows can change. Increment and decrement keep the existing
                        // Items list.
                        MenuModule.Instance.ApplyItemCountToCart(item.Id, 0);
                        Items = GetAdapterItemList();
                        break;
                }

                // All rows are redrawn first, and only then is the activity told, so its empty
                // check sees the updated cart.
                NotifyDataSetChanged();
                ItemClick?.Invoke(this, adapterPosition);
            }
        }
    }
}
