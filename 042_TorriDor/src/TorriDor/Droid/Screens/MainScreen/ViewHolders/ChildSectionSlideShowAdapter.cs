/*
 * Supplies the child-section slideshow's pages, with one ChildSectionItemViewContainer per view
 * holder. Each new holder inflates its container with the adapter's Rect, which must be set before
 * the list creates holders. The holder keeps the container so later binds reuse the same views,
 * and BindChildSections swaps in a new list and redraws all items.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Backend.UI;
using TorriDor.Droid.Main.MainScreen.ChildSectionContainers;

namespace TorriDor.Droid.Main.MainScreen.ViewHolders
{
    public class ChildSectionSlideShowAdapter : RecyclerView.Adapter
    {
        public IList<ChildSection> ChildSections { get; private set; }
        public override int ItemCount => ChildSections.Count;
        public LpRect Rect { get; set; }

        public override long GetItemId(int position)
        {
            // The section id doubles as the stable item id.
            return ChildSections[position].Id;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Holders of any other type are skipped by the null-conditional call.
            var viewHolder = holder as ChildSectionViewHolder;
            viewHolder?.Bind(ChildSections[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var childSectionViewContainer = new ChildSectionItemViewContainer();
            return new ChildSectionViewHolder(childSectionViewContainer.Inflate(parent, Rect), childSectionViewContainer);
        }

        public void BindChildSections(List<ChildSection> childSections)
        {
            ChildSections = childSections;
            NotifyDataSetChanged();
        }

        class ChildSectionViewHolder : RecyclerView.ViewHolder
        {
            private readonly ChildSectionItemViewContainer _childSectionItemViewContainer;

            public ChildSectionViewHolder(View itemView, ChildSectionItemViewContainer childSectionItemViewContainer) : base(itemView)
            {
                // The holder owns its container, whose view is the holder's item view, so
                // rebinding goes through the container.
                _childSectionItemViewContainer = childSectionItemViewContainer;
            }

            public void Bind(ChildSection childSection)
            {
                _childSectionItemViewContainer.Bind(childSection);
            }
        }
    }
}
