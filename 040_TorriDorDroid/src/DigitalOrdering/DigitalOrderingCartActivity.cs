/*
 * Runs the cart screen: a vertical cart list from CartMenuAdapter, a horizontal strip of
 * recommended items, an empty-cart notice and a bottom bar with the total and the checkout button.
 * OnCreate builds the views and adapters once. OnStart and OnNewIntent refresh the list, the strip
 * and the bar from DigitalOrderingModule's current order. Cart changes reach the screen through
 * the adapter's ItemClick event, which updates the bar, the empty notice and the strip. SingleTop
 * launch mode delivers a repeat launch to this instance through OnNewIntent instead of stacking a
 * second cart screen.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.OS;
using SyveTor.DigitalOrdering;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.Texts;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Utils.Androidextensions;
using SyveTor.Core.UI;
using SyveTor.DigitalOrdering.Model.Menu.Items;

namespace TorriDor.Droid.DigitalOrdering
{
	[Activity(Theme = "@style/SyveTorTheme.NoActionBar", LaunchMode = Android.Content.PM.LaunchMode.SingleTop,
		ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class DigitalOrderingCartActivity : DigitalOrderingBaseActivity
	{
		/// <summary>
		/// Empty-cart notice. It starts hidden and is toggled only after a cart change in
		/// OnItemClick.
		/// </summary>
		private View _noItemsContainer;
		private CartMenuAdapter _cartListAdapter;
		private BottomButton _bottomControlPanel;

		public override ApplicationScreenType ScreenType => ApplicationScreenType.DOCartScreen;

		private UpsellCartMenuAdapter _upSellListAdapter;
		private LinearLayout _upsellContainer;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.ordering2_cart_activity);
			var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
			SetSupportActionBar(toolbar);
			SupportActionBar.Title = I18N.ORDERING_CART_HEADER;
			SupportActionBar.SetDisplayHomeAsUpEnabled(true);

			ShowPointsAction = true;

			_noItemsContainer = FindViewById(Resource.Id.noItemsContainer);
			_noItemsContainer.Visibility = ViewStates.Gone;

			var noItemIcon = FindViewById<TextView>(Resource.Id.noItemIcon);

			noItemIcon.SetIconFontSymbol("o");

			var noCartItemsText = FindViewById<TextView>(Resource.Id.noCartItemsText);
			noCartItemsText.Text = I18N.YOUR_CART_IS_EMPTY;
			var noCartItemsDetailsText = FindViewById<TextView>(Resource.Id.noCartItemsDetailsText);
			noCartItemsDetailsText.Text = I18N.YOUR_CART_IS_EMPTY_DETAILS;

			_bottomControlPanel = FindViewById<BottomButton>(Resource.Id.bottomControlPanel);

			var cartListView = FindViewById<RecyclerView>(Resource.Id.cartListView);

			_cartListAdapter = new CartMenuAdapter();
			_cartListAdapter.ItemClick += OnItemClick;

			// The RecyclerView's own size does not depend on its content, so adapter changes need
			// not re-measure it.
			cartListView.HasFixedSize = true;
			LinearLayoutManager layoutManager = new LinearLayoutManager(this);

			cartListView.SetLayoutManager(layoutManager);
			cartListView.SetAdapter(_cartListAdapter);

			// The button has two roles. With an empty cart it leaves the screen, and
			// UpdateBottomBar then labels it "view menu". Otherwise it starts checkout.
			_bottomControlPanel.ActionButton.Click += (sender, args) =>
			{
				if (DigitalOrderingModule.Instance.CurrentOrder.Cart.ItemCount == 0)
				{
					OnBackPressed();
					return;
				}

				DigitalOrderingModule.Instance.Controller.PerformCheckout();
			};

			// Must run before any UpdateUpSell call from OnStart, because UpdateUpSell uses
			// _upsellContainer, which is set here.
			InitUpSell();
		}

		protected override void OnStart()
		{
			base.OnStart();

			// Refreshing on every start picks up cart changes made on other screens while this one
			// was stopped.
			_cartListAdapter.Update(-1);

			UpdateUpSell();

			UpdateBottomBar();
		}

		/// <summary>
		/// Shown again on top (an upsell item was added): the cart is listed anew.
		/// </summary>
		protected override void OnNewIntent(Android.Content.Intent intent)
		{
			base.OnNewIntent(intent);
			_cartListAdapter.Update(-1);
			UpdateUpSell();
			UpdateBottomBar();
		}

		/// <summary>
		/// The position argument is not needed: the bar and the notice are recomputed from the
		/// cart's item count.
		/// </summary>
		private void OnItemClick(object sender, int e)
		{
			UpdateBottomBar();

			var cartItemCount = DigitalOrderingModule.Instance.CurrentOrder.Cart.ItemCount;

			_noItemsContainer.Visibility = cartItemCount == 0 ? ViewStates.Visible : ViewStates.Gone;

			UpdateUpSell();
		}

		private void UpdateBottomBar()
		{
			var order = DigitalOrderingModule.Instance.CurrentOrder;
			// needToDrawPrice decides whether the coin symbol beside the summary is shown.
			var summary = order.Cart.GetFormattedSummary(out bool needToDrawPrice);

			_bottomControlPanel.SetPriceText(summary);

			var priceView = _bottomControlPanel.PriceCoin;
			priceView.Visibility = needToDrawPrice ? ViewStates.Visible : ViewStates.Gone;
			priceView.Text = "A";

			var actionText = _bottomControlPanel.ActionText;
			var itemCount = order.Cart.ItemCount;
			// With zero items the button label and price switch to the "view menu" state, matching
			// the button's back action.
			actionText.Text = itemCount == 0 ? I18N.VIEW_MENU.ToUpper() : I18N.CHECKOUT.ToUpper();

			_bottomControlPanel.PriceText.Visibility = itemCount == 0 ? ViewStates.Gone : ViewStates.Visible;

			// A cart that holds only a discount cannot be checked out, so the button is disabled.
			_bottomControlPanel.EnableButton = !order.Cart.IsOnlyDiscountInCart();

			_bottomControlPanel.ActionButtonInvalidate();
		}

		private void InitUpSell()
		{
			_upsellContainer = FindViewById<LinearLayout>(Resource.Id.upSellHeader);

			var upSellText = FindViewById<TextView>(Resource.Id.upSellText);

			// Made visible here, then hidden at the end by UpdateUpSell when there is nothing to
			// recommend.
			_upsellContainer.Visibility = ViewStates.Visible;

			upSellText.Text = I18N.RECOMMEND_FOR_ORDER;
			var upSellList = FindViewById<RecyclerView>(Resource.Id.upSellCartListView);
			_upSellListAdapter = new UpsellCartMenuAdapter();
			upSellList.SetAdapter(_upSellListAdapter);
			// The recommendations scroll horizontally, unlike the vertical cart list.
			var layoutManagerUpSell = new LinearLayoutManager(this, LinearLayoutManager.Horizontal, false);
			upSellList.SetLayoutManager(layoutManagerUpSell);

			_upSellListAdapter.ItemClick += OnUpsellItemClick;

			UpdateUpSell();
		}

		private void UpdateUpSell()
		{
			// Refreshes the strip's adapter, then shows the header only when the module reports
			// upsell items; the cart adapter appends its "add more items" row in the opposite
			// case.
			_upSellListAdapter?.Update(-1);

			if (DigitalOrderingModule.Instance.IsUpsellItemsNotEmpty)
			{
				_upsellContainer.Visibility = ViewStates.Visible;
			}
			else
			{
				_upsellContainer.Visibility = ViewStates.Gone;
			}
		}

		private void OnUpsellItemClick(object sender, MenuPosition menuPosition)
		{
			// A recommendation is not added directly; the tap opens that position's menu screen.
			DigitalOrderingModule.Instance.Controller.ShowDOMenuPositionScreen(menuPosition);
		}
	}
}
