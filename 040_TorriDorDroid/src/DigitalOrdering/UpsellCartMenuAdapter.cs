/*
 * Feeds the cart's upsell strip from the module's upsell list and raises ItemClick with the menu
 * position behind a tapped row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using TorriDor.Droid.Helpers;

namespace TorriDor.Droid.DigitalOrdering
{
	/// <summary>
	/// The cart's strip of recommended items: one row per upsell item of the cart, a tap opens it.
	/// </summary>
	class UpsellCartMenuAdapter : UniversalRecyclerAdapter<CartMenuItem>
	{
		/// <summary>
		/// Raised only when the tapped item's menu item is a MenuPosition; other kinds of item do
		/// nothing.
		/// </summary>
		public event EventHandler<MenuPosition> ItemClick;

		protected override IList<AdapterItem> GetAdapterItemList()
		{
			// Each item gets the upsell row layout, with the hash code of its id as the row's id.
			return DigitalOrderingModule.Instance.GetUpsellItemsList()
				.Select(item => new AdapterItem(Resource.Layout.ordering_upsell_item, item.Id.GetHashCode()) { DataItem = item })
				.ToList();
		}

		protected override void OnSetupLayout(View rootView, AdapterViewHolder vh, int layoutId)
		{
			rootView.Click += (sender, args) =>
			{
				// The position is read from the holder at tap time, so a recycled holder reports
				// the item it shows now.
				if (Items[vh.AdapterPosition].DataItem.MenuItem is MenuPosition position)
				{
					ItemClick?.Invoke(this, position);
				}
			};
		}

		protected override void ProceedWithItem(AdapterViewHolder viewHolder, AdapterItem adapterItem)
		{
			viewHolder.FindViewById<TextView>(Resource.Id.titleName).Text = adapterItem.DataItem.Label;
			viewHolder.FindViewById<TextView>(Resource.Id.priceTextView).Text = adapterItem.DataItem.MenuItem.FormattedPrice;
		}
	}
}
