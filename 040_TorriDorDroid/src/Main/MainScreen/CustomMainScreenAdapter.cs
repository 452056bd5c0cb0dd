using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using SyveTor.Backend;
using SyveTor.Backend.UI;
using SyveTor.Content.Model.Customization;
using SyveTor.Core.Logger;
using SyveTor.DigitalOrdering;
using TorriDor.Droid.Main.MainScreen.ViewHolders;

namespace TorriDor.Droid.Main.MainScreen
{
    /// <summary>
    /// The main screen's list: one row a main-screen element of the core (each parent section in
    /// the view holder of its style), refreshed through MainScreenDiffUtils; the slideshow rows'
    /// timers run while the screen is started.
    /// </summary>
    public class CustomMainScreenAdapter : RecyclerView.Adapter, IMainScreenAdapter
    {
        private readonly SlideTimerController _slideTimerController;
        private IList<AdapterItem> _items = new List<AdapterItem>();

        public CustomMainScreenAdapter(Activity activity)
        {
            _slideTimerController = new SlideTimerController(activity);
        }

        public override int ItemCount => _items.Count;

        /// <summary>
        /// A section's row type is its section, so a row is only ever reused for that section.
        /// </summary>
        public override int GetItemViewType(int position) => _items[position].ItemTypeId;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var element = _items.First(item => item.ItemTypeId == viewType).Element;
            if (element is DoOrderElement)
            {
                var orderView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.do_order_status_item, parent, false);
                return new DoOrderStatusViewHolder(orderView, OnOrderClick);
            }

            var section = ((ParentSectionElement) element).ParentSection;
            var style = section.ParentSectionCustomization.SectionStyle;
            var view = LayoutInflater.From(parent.Context).Inflate(SectionViewHolder.GetLayoutId(style), parent, false);
            MainScreenViewHolder holder;
            switch (style)
            {
                case ParentSectionCustomization.SectionStyles.BigSlideshow:
                    holder = new BigSlideshowSectionViewHolder(view, section.Id);
                    break;
                case ParentSectionCustomization.SectionStyles.ChildSectionsSlideshow:
                    holder = new ChildSectionsSlideShowViewHolder(view, section.Id);
                    break;
                default:
                    holder = new DefaultSectionViewHolder(view, section);
                    break;
            }

            _slideTimerController.SetupTimer(holder);
            return holder;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((MainScreenViewHolder) holder).Bind(position, _items[position].Element);
        }

        public override void OnViewAttachedToWindow(Java.Lang.Object holder)
        {
            _slideTimerController.OnStart(holder as RecyclerView.ViewHolder);
        }

        public override void OnViewDetachedFromWindow(Java.Lang.Object holder)
        {
            _slideTimerController.OnStop(holder as RecyclerView.ViewHolder);
        }

        /// <summary>
        /// An order's row: its approve button approves it, a tap elsewhere shows its status.
        /// </summary>
        private void OnOrderClick(int position, int viewId)
        {
            var order = ((DoOrderElement) _items[position].Element).Order;
            if (viewId == Resource.Id.order_button)
            {
                DigitalOrderingModule.Instance.OnOrderCookingApproved(order);
            }
            else
            {
                DigitalOrderingModule.Instance.Controller?.ShowStatusScreen(order);
            }
        }

        public void OnStart() => _slideTimerController.OnStart();

        public void OnStop() => _slideTimerController.OnStop();

        /// <summary>
        /// Takes the main-screen elements from the core again; the sections are shown, the
        /// elements this list has no row for are logged.
        /// </summary>
        public void Update(int position = -1)
        {
            var items = new List<AdapterItem>();
            foreach (var element in BackendModule.Instance.Controller.GetMainScreenElements())
            {
                if (element is ParentSectionElement || element is DoOrderElement)
                {
                    items.Add(new AdapterItem(element));
                }
                else
                {
                    LpLogger.LOG_W($"CustomMainScreenAdapter: no row for {element.ScreenCardType}");
                }
            }

            var diff = DiffUtil.CalculateDiff(new MainScreenDiffUtils(_items, items));
            _items = items;
            if (position == -1)
            {
                diff.DispatchUpdatesTo(this);
            }
            else
            {
                NotifyItemChanged(position);
            }
        }

        /// <summary>
        /// One row: its element, its type (the section's id) and the hash of what it shows.
        /// </summary>
        public class AdapterItem
        {
            public AdapterItem(IMainScreenElement element)
            {
                Element = element;
                if (element is DoOrderElement order)
                {
                    // An order's row type is its negative id, apart from the sections' ids; a
                    // status change shows.
                    ItemTypeId = -order.Order.OrderId;
                    ContentHash = (order.Order.OrderId, order.Order.Version, order.Order.WasApproved).GetHashCode();
                    return;
                }

                var section = ((ParentSectionElement) element).ParentSection;
                ItemTypeId = section.Id;
                ContentHash = section.GetHashCode();
            }

            public IMainScreenElement Element { get; }

            public int ItemTypeId { get; }

            public int ContentHash { get; }

            public bool NeedUpdate { get; set; } = true;
        }
    }
}
