/*
 * Shows one delivery category, chosen by the integer extra DELIVERY_CATEGORY_ID, in a two-column
 * grid with a cart bar. LoadContent resolves the category, builds the grid and cart bar, and picks
 * the root background. OnStart and OnContentUpdated then refresh the cart bar and, if one was
 * built, the adapter.
 */
using Android.App;
using Android.Content;
using Android.OS;
using SyveTor.Menu;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Model;
using TorriDor.Droid.Helpers;
using TextView = Android.Widget.TextView;
using Stream = SyveTor.Core.Networking.Stream;

namespace TorriDor.Droid.Screens.Delivery
{
    [Activity(Theme = "@style/SyveTorTheme.MainBackground",
        LaunchMode = Android.Content.PM.LaunchMode.SingleInstance,
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
        ParentActivity = typeof(DeliveryMenuActivity))]
    [MetaData("android.support.PARENT_ACTIVITY", Value = "frontend.activities.DeliveryMenuActivity")]
    public class DeliveryCategoryActivity : BaseDelivery
    {
        private DeliveryCategoryAdapter _adapter;
        /// <summary>
        /// Resolved from the intent extra in LoadContent. Only its HeaderText is read here.
        /// </summary>
        private MenuCategory _category;

        public override SyveTor.Core.UI.ApplicationScreenType ScreenType => SyveTor.Core.UI.ApplicationScreenType.DeliveryCategory;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_delivery_category);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            ShowPointsAction = false;

            LoadContent();
        }

        protected void LoadContent()
        {
            // A missing extra gives -1, which is passed to FindCategoryById like any other id.
            var categoryId = Intent.GetIntExtra("DELIVERY_CATEGORY_ID", -1);

            _category = MenuCategory.FindCategoryById(categoryId);

            // With no category the screen stops here, leaving _adapter null, so OnStart and
            // OnContentUpdated skip the _adapter.Update() call.
            if (_category == null)
            {
                return;
            }

            // The title shows the category header only while this backend feature is active.
            // Otherwise the action bar keeps its default title.
            if (LpBackend.Instance.IsFeatureActive("show-section-names-on-navigation-bar"))
            {
                SupportActionBar.Title = _category.HeaderText;
            }

            var recyclerView = FindViewById<RecyclerView>(Resource.Id.RecyclerView);

            // The adapter receives the raw id, not the resolved category.
            _adapter = new DeliveryCategoryAdapter(this, categoryId);

            recyclerView.HasFixedSize = true;

            var layoutManager = new GridLayoutManager(this, 2);

            // For each item, ApplicationCardsSpanSizeLookup decides from this adapter how many of
            // the two columns the item takes.
            layoutManager.SetSpanSizeLookup(new ApplicationCardsSpanSizeLookup(_adapter));

            recyclerView.SetLayoutManager(layoutManager);

            recyclerView.AddItemDecoration(new ApplicationCardsItemDecorator(this));

            recyclerView.SetAdapter(_adapter);

            InitCartBar();

            var drawable = Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.background_root) as Android.Graphics.Drawables.BitmapDrawable;

            // Only a bitmap taller than 2 pixels selects bg_without_boundaries. A null result, a
            // drawable that is not a bitmap, or a bitmap 1 or 2 pixels high all fall back to the
            // plain root colour.
            if (drawable != null && drawable.Bitmap.Height > 2)
            {
                FindViewById<ViewGroup>(Resource.Id.RootLayout).SetBackgroundResource(Resource.Drawable.bg_without_boundaries);
            }
            else
            {
                FindViewById<ViewGroup>(Resource.Id.RootLayout).SetBackgroundResource(Resource.Color.ColorRootBackground);
            }

            // This is the same notice DeliveryMenuActivity sends when it is created. Here it is
            // sent only when the menu has a single category.
            if (SyveTor.Menu.MenuModule.Instance.IsOneMenuCategory())
            {
                SyveTor.Menu.MenuModule.Instance.OnNavigatedToDeliveryMenuScreen();
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            UpdateCartBar();
            _adapter?.Update();
        }

        protected override void OnContentUpdated(Bundle bundle)
        {
            // The cart bar is refreshed first, then the adapter.
            UpdateCartBar();
            _adapter?.Update();
        }
    }
}
