/*
 * Shows the delivery menu in a two-column grid built by DeliveryAdapter, with a cart bar and the
 * same background choice as the category screen. OnCreate wires everything up and reports the
 * navigation to MenuModule. OnStart and OnContentUpdated refresh the cart bar and the adapter, and
 * rely on OnCreate having set _adapter.
 */
using Android.App;
using Android.Content;
using Android.OS;
using SyveTor.Menu;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using TorriDor.Droid.Helpers;
using TextView = Android.Widget.TextView;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace TorriDor.Droid.Screens.Delivery
{
    [Activity(Theme = "@style/SyveTorTheme.MainBackground",
        LaunchMode = Android.Content.PM.LaunchMode.SingleInstance,
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        ParentActivity = typeof(RootActivity))]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "TorriDor.Droid.Screens.RootActivity")]
    public class DeliveryMenuActivity : BaseDelivery
    {
        /// <summary>
        /// Set in OnCreate and never cleared, so OnStart and OnContentUpdated call Update without a
        /// null check.
        /// </summary>
        private DeliveryAdapter _adapter;

        public override SyveTor.Core.UI.ApplicationScreenType ScreenType => SyveTor.Core.UI.ApplicationScreenType.DeliveryMenu;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_delivery_category);

            // The menu header becomes the title only while this backend feature is active.
            if (LpBackend.Instance.IsFeatureActive("show-section-names-on-navigation-bar"))
            {
                SupportActionBar.Title = MenuModule.Instance.Header;
            }

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            ShowPointsAction = false;

            var recyclerView = FindViewById<RecyclerView>(Resource.Id.RecyclerView);

            _adapter = new DeliveryAdapter(this);

            recyclerView.HasFixedSize = true;

            // Caps the spare holders kept for the view types keyed by these ids: 1 for the big
            // category item and 20 for the regular one.
            recyclerView.GetRecycledViewPool()
                .SetMaxRecycledViews(Resource.Id.delivery_big_category_item, 1);

            recyclerView.GetRecycledViewPool()
                .SetMaxRecycledViews(Resource.Id.delivery_category_item, 20);

            var layoutManager = new GridLayoutManager(this, 2);

            // For each item, the span lookup reads this adapter to decide how many of the two
            // columns the item takes.
            layoutManager.SetSpanSizeLookup(new ApplicationCardsSpanSizeLookup(_adapter));

            recyclerView.SetLayoutManager(layoutManager);

            recyclerView.AddItemDecoration(new ApplicationCardsItemDecorator(this));

            recyclerView.SetAdapter(_adapter);

            InitCartBar();

            var drawable = Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.background_root) as Android.Graphics.Drawables.BitmapDrawable;

            // A bitmap taller than 2 pixels selects bg_without_boundaries. Anything else,
            // including a 1-pixel-high bitmap, gets the plain root colour.
            if (drawable != null && drawable.Bitmap.Height > 2)
            {
                FindViewById<ViewGroup>(Resource.Id.RootLayout).SetBackgroundResource(Resource.Drawable.bg_without_boundaries);
            }
            else
            {
                FindViewById<ViewGroup>(Resource.Id.RootLayout).SetBackgroundResource(Resource.Color.ColorRootBackground);
            }

            // Sent on every creation. Because the activity is single-instance, bringing an
            // existing instance back to the front skips OnCreate, and with it this call.
            SyveTor.Menu.MenuModule.Instance.OnNavigatedToDeliveryMenuScreen();
        }

        protected override void OnStart()
        {
            base.OnStart();
            UpdateCartBar();
            _adapter.Update();
        }

        protected override void OnContentUpdated(Bundle bundle = null)
        {
            // The cart bar is refreshed first, then the grid.
            UpdateCartBar();
            _adapter.Update();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Up finishes this activity rather than navigating to RootActivity through an
                    // intent. Returning true marks the menu item as handled.
                    Finish();
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
