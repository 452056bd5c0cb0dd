/*
 * Builds the rows of the cart list from the current order's cart items and turns each row's plus,
 * minus and delete taps into count changes or removals. GetAdapterItemList produces one row per
 * cart item, then an "add more items" row only when there are no upsell items. OnSetupLayout
 * attaches the tap handlers to a view holder, ProceedWithItem fills a row with item data, and
 * OnClick routes each tap by the tapped view's id. Removals go through the controller's
 * RemoveCartItem with a success callback that refreshes the list. A tap that changes the cart
 * raises ItemClick with the row position so the host screen can refresh its totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using FFImageLoading.Views;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Images;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.DigitalOrdering
{
	class CartMenuAdapter : UniversalRecyclerAdapter<CartMenuItem>
	{
		public CartMenuAdapter()
		{
			// Stable ids are off, so RecyclerView does not rely on the per-row ids (hashes of the
			// cart item Id) to match rows across updates.
			HasStableIds = false;
		}

		protected override IList<AdapterItem> GetAdapterItemList()
		{
			List<AdapterItem> result = new List<AdapterItem>();

			// With no current order the list is empty, without even the "add more items" row.
			if (DigitalOrderingModule.Instance.CurrentOrder == null)
			{
				return result;
			}

			var resultItems = DigitalOrderingModule.Instance.GetCartItemsList();

			// An empty cart likewise yields no rows at all, so the "add more items" row only ever
			// follows at least one cart row.
			if (!resultItems.Any())
			{
				return result;
			}

			foreach (var positionInCart in resultItems)
			{
				AdapterItem item = new AdapterItem(Resource.Layout.ordering_cart_menu_list_item, positionInCart.Id.GetHashCode());
				item.DataItem = positionInCart;
				result.Add(item);
			}

			// This row and the activity's upsell strip depend on the same flag in opposite ways:
			// with recommendations the strip shows, and without them this row with fixed id 1 is
			// appended instead.
			if (!DigitalOrderingModule.Instance.IsUpsellItemsNotEmpty)
			{
				AdapterItem viewItem = new AdapterItem(Resource.Layout.ordering_cart_menu_add_items_item, 1);
				result.Add(viewItem);
			}

			return result;
		}

		public event EventHandler<int> ItemClick;

		protected override void OnSetupLayout(View rootView, AdapterViewHolder vh, int layoutId)
		{
			if (layoutId == Resource.Layout.ordering_cart_menu_add_items_item)
			{
				// The controller decides where "add more items" leads; the adapter itself changes
				// nothing here.
				vh.FindViewById<View>(Resource.Id.buttonMoreItems).Click += (sender, args) =>
				{
					DigitalOrderingModule.Instance.Controller.OnClickAddMoreItems();
				};
			}
			else
			{
				if (layoutId == Resource.Layout.ordering_cart_menu_list_item)
				{
					TextView minus = vh.FindViewById<TextView>(Resource.Id.minusIcon);
					TextView symbol = vh.FindViewById<TextView>(Resource.Id.addItems);
					TextView delete = vh.FindViewById<TextView>(Resource.Id.deleteIconImage);
					delete.SetIconFontSymbol("l");
					// The handlers read vh.AdapterPosition at tap time rather than capturing a
					// position, so a holder rebound to another row acts on the row it now shows.
					minus.Click += (sender, args) => OnClick((View)sender, vh.AdapterPosition);
					symbol.Click += (sender, args) => OnClick((View)sender, vh.AdapterPosition);
					delete.Click += (sender, args) => OnClick((View)sender, vh.AdapterPosition);
				}
			}
		}

		protected override void ProceedWithItem(AdapterViewHolder viewHolder, AdapterItem adapterItem)
		{
			if (adapterItem.LayoutId == Resource.Layout.ordering_cart_menu_list_item)
			{
				var cartMenuItem = adapterItem.DataItem;
				var iconItem = viewHolder.FindViewById<ImageView>(Resource.Id.iconItem);
				var titleName = viewHolder.FindViewById<TextView>(Resource.Id.titleName);
				var additionalInfoName = viewHolder.FindViewById<TextView>(Resource.Id.additionalInfoName);
				var priceTextView = viewHolder.FindViewById<TextView>(Resource.Id.priceTextView);
				var pointsText = viewHolder.FindViewById<TextView>(Resource.Id.pointsText);
				var countTextView = viewHolder.FindViewById<TextView>(Resource.Id.numberTextView);

                // Rows without an image keep the icon's space (Invisible, not Gone), so their text
                // lines up with rows that have one.
                if (cartMenuItem.Image != null)
                {
					var image = AndroidImageLoader.Get(cartMenuItem.Image, iconItem);
					image.CenterCrop = true;
					image.Animate = false;
					image.Show();
					iconItem.Visibility = ViewStates.Visible;
                }
                else
                {
					iconItem.Visibility = ViewStates.Invisible;
                }

                additionalInfoName.Text = cartMenuItem.ModifiersText;

				// Redeemable items show their price with a trailing coin symbol; the points line
				// appears only when presents must be paid for.
				if (cartMenuItem.MenuItem is GiftPosition) // Redeemable
				{
					priceTextView.SetTextWithLastSymbolCoin(cartMenuItem.GetTotalPriceString() + " A");

					if (PartnerModule.Instance.IsNeedToPayForPresents())
					{
						pointsText.Text = cartMenuItem.GetPresentPrice();
						pointsText.Visibility = ViewStates.Visible;
					}
				}
				else
				{
					priceTextView.Text = cartMenuItem.GetTotalPriceString();
					pointsText.Visibility = ViewStates.Gone;
				}

				// The price shrinks from 16 down to 8 dip in 1-dip steps when it does not fit.
				priceTextView.SetAutoSizeTextTypeUniformWithConfiguration(8, 16, 1, (int)ComplexUnitType.Dip);
				titleName.Text = cartMenuItem.Label;
				countTextView.Text = cartMenuItem.Count.ToString();
			}
		}

        private void OnClick(View sender, int adapterPosition)
        {
			var element = Items[adapterPosition].DataItem;
			switch (sender.Id)
			{
				case Resource.Id.addItems:
				{
					// Subscription gifts skip the local count logic; the controller decides
					// whether another one can be added.
					var giftPosition = element.MenuItem as GiftPosition;
					if (giftPosition != null && giftPosition.IsSubscriptionItem)
					{
						DigitalOrderingModule.Instance.Controller.TryAddSubscriptionItemToCart(element);
						break;
					}
					// Even when TryAdd allows it, the count is capped at MaxCountToUse: count 3
					// with a maximum of 3 leaves the row unchanged and raises no ItemClick.
					if (element.TryAdd())
					{
						var count = element.Count;
						var maxItemsInOrder = element.MenuItem.MaxCountToUse;
						if (count >= maxItemsInOrder)
						{
							break;
						}
						element.Count = (int)(count + 1);
						NotifyItemChanged(adapterPosition);
						ItemClick?.Invoke(this, adapterPosition);
					}
					else if (element.IsGift)
					{
						// The flag tells the message whether the item may be taken only once.
						DigitalOrderingModule.Instance.Controller.ShowMaxCountErrorMessage(element.MenuItem.MaxCountToUse == 1);
					}
					break;
				}
				case Resource.Id.minusIcon:
				{
					int count = element.Count;
					var giftPosition = element.MenuItem as GiftPosition;
					if (giftPosition != null && giftPosition.IsSubscriptionItem)
					{
						RemoveSubscriptionItem(element, adapterPosition);
						break;
					}
					// At count 1, minus removes the whole item through the controller and the list
					// refreshes only on success. Higher counts just drop by one, e.g. 3 to 2, and
					// only that row is redrawn.
					if (count == 1)
					{
						DigitalOrderingModule.Instance.Controller.RemoveCartItem(element, () =>
						{
							Update(-1);
							ItemClick?.Invoke(this, adapterPosition);
						}, EmptyAction);
						break;
					}
					else if (count != 1)
					{
						element.Count = count - 1;
					}
					NotifyItemChanged(adapterPosition);
					ItemClick?.Invoke(this, adapterPosition);
					break;
				}
				case Resource.Id.deleteIconImage:
				{
					DigitalOrderingModule.Instance.Controller.RemoveCartItem(element, () =>
					{
						// Deleting a gift item also restores all subscriptions it used before the
						// list is refreshed.
						if (element.MenuItem is GiftPosition)
						{
							DigitalOrderingModule.Instance.Controller.RestoreAllSubscriptionsFromCartItem(element);
						}
						Update(-1);
						ItemClick?.Invoke(this, adapterPosition);
					}, EmptyAction);
					break;
				}
			}
        }

		// section for removing subscription item
		private void RemoveSubscriptionItem(CartMenuItem item, int adapterPosition)
		{
			// The entity is looked up by Id in the current order's cart; FirstOrDefault gives null
			// when none matches.
			var removedItem =
				DigitalOrderingModule.Instance.CurrentOrder.Cart.Entities.FirstOrDefault(e =>
					e.Id == item.Id);
			DigitalOrderingModule.Instance.Controller.RemoveCartItem(removedItem, () =>
			{
				DigitalOrderingModule.Instance.Controller.RestoreSubscriptionFromCartItem(removedItem);
				// The guard keeps the row's count from going below zero.
				if (item.Count > 0)
				{
					item.Count--;
				}
				Update(-1);
				ItemClick?.Invoke(this, adapterPosition);
			}, EmptyAction);
		}

		/// <summary>
		/// Failure callback for RemoveCartItem: a failed removal leaves the list and the host
		/// screen untouched.
		/// </summary>
		private void EmptyAction()
		{
		}
	}
}
