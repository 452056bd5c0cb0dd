/*
 * Generic base for RecyclerView adapters built on a flat list of AdapterItem. Each item's LayoutId
 * serves both as its view type and as the layout resource to inflate, and its ItemId serves as the
 * stable id. Subclasses build the list in GetAdapterItemList, prepare each new holder in
 * OnSetupLayout and bind data in ProceedWithItem. Update rebuilds the list, sizes the optional
 * shared view pool per layout, and notifies the RecyclerView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Images.Model;
using TorriDor.Droid.Images;

namespace TorriDor.Droid.Helpers
{

    public abstract class UniversalRecyclerAdapter<T> : RecyclerView.Adapter
    {
        public const int MaximumCountForAnimateImages = 6;

        protected UniversalRecyclerAdapter()
        {
            // With stable ids, GetItemId should give each item a distinct ItemId.
            HasStableIds = true;
        }

        public RecyclerView.RecycledViewPool RecycledViewPool { get; set; }

        public IList<AdapterItem> Items { get; protected set; } = new List<AdapterItem>();

        /// <summary>
        /// The default of -1 triggers a full refresh. Any other value notifies only that position,
        /// although the whole list has been replaced.
        /// </summary>
        public void Update(int position = -1)
        {
            Items = GetAdapterItemList();
            SetRecycleViewPool();
            if (position == -1)
            {
                NotifyDataSetChanged();
            }
            else
            {
                NotifyItemChanged(position);
            }
        }

        private void SetRecycleViewPool()
        {
            if (RecycledViewPool != null)
            {
                // Example: three items with layout A and one with layout B let the pool keep up to
                // 3 A views and 1 B view. Layouts absent from the new list keep their previous
                // limits.
                foreach (var item in Items.GroupBy(s => s.LayoutId).Select(s => new { LayoutId = s.Key, Count = s.Count() }).ToDictionary(s => s.LayoutId, s => s.Count))
                {
                    RecycledViewPool.SetMaxRecycledViews(item.Key, item.Value);
                }
            }
        }

        protected abstract IList<AdapterItem> GetAdapterItemList();

        protected abstract void OnSetupLayout(View rootView, AdapterViewHolder vh, int layoutId);

        protected abstract void ProceedWithItem(AdapterViewHolder viewHolder, AdapterItem adapterItem);

        public sealed override int GetItemViewType(int position)
        {
            return Items[position].LayoutId;
        }

        public sealed override long GetItemId(int position)
        {
            return Items[position].ItemId;
        }

        public override int ItemCount => Items.Count;

        public int GetAdapterPositionByDataItem(T dataItem)
        {
            // Linear scan using the item's DataItem.Equals. First throws when nothing matches, and
            // a null DataItem throws on Equals.
            return Items.Select((item, index) => new {item, index}).First(arg => arg.item.DataItem.Equals(dataItem)).index;
        }

        public sealed override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            // Holders of any other type are left unbound.
            if (viewHolder is AdapterViewHolder adapterViewHolder)
            {
                ProceedWithItem(adapterViewHolder, Items[position]);
            }
        }

        public sealed override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is a layout resource id, because GetItemViewType returns LayoutId.
            var rootView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
            var viewHolder = new AdapterViewHolder(rootView);

            OnSetupLayout(rootView, viewHolder, viewType);
            return viewHolder;
        }

        protected void ShowListImage(LPImage image, Context context, ImageView imageView, AdapterItem dataItem = null)
        {
            var imageLoader = AndroidImageLoader.Get(image, context, imageView);
            // Lists with more than 6 items load images without animation.
            if (ItemCount > MaximumCountForAnimateImages)
            {
                imageLoader.Animate = false;
            }
            if (dataItem != null)
            {
                imageLoader.Id = dataItem.ItemId;
            }
            imageLoader.Show();
        }

        public class AdapterItem
        {
            /// <summary>
            /// The constructor's default itemId of 0 overwrites the -1 initializer, so items
            /// created without an id all share id 0.
            /// </summary>
            public AdapterItem(int layoutId, long itemId = 0)
            {
                LayoutId = layoutId;
                ItemId = itemId;
            }

            public long ItemId { get; set; } = -1;

            public int ItemType { get; set; }
            public T DataItem { get; set; }

            public int LayoutId { get; }
        }
    }
}
