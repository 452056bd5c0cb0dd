/*
 * Shows a parent section's child sections as an auto-advancing horizontal slideshow with a header,
 * page indicator and gradient overlay. The constructor resolves the section by id, sizes the
 * section using the header size, and sets up the adapter with the section's rect. It also builds a
 * five-second timer and an advance action for a caller to run through GetTimer and GetAction, and
 * page changes restart the timer. Bind refreshes the header text and hands the current child
 * sections to the adapter.
 */
using System.Linq;
using System.Timers;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using SyveTor.Core;
using SyveTor.Content;
using SyveTor.Core.Logger;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Backend.UI;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Helpers;
using LoyaTorriDor.Droid.Helpers;

namespace TorriDor.Droid.Main.MainScreen.ViewHolders
{
    public class ChildSectionsSlideShowViewHolder : SectionViewHolder, ISlideOnTime
    {
        #region constructors

        public ChildSectionsSlideShowViewHolder(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ChildSectionsSlideShowViewHolder(View view, int sectionId) : base(view)
        {
            Section = LpBackend.Instance.GetSection(sectionId) as ParentSection;
            // An unknown or non-parent section leaves the holder unwired, and Bind returns at
            // once.
            if (Section == null)
                return;

            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.list);
            ViewCompat.SetNestedScrollingEnabled(recyclerView, false);
            // The rect is fixed here from the section, before any holder is created, so every
            // child tile is inflated with it.
            _adapter = new ChildSectionSlideShowAdapter { Rect = ContentModule.Instance.Controller.GetSectionRect(Section), HasStableIds = true };
            recyclerView.SetAdapter(_adapter);
            recyclerView.SetLayoutManager(new LinearLayoutManager(recyclerView.Context, LinearLayoutManager.Horizontal, false));
            var lpPagerSnapHelper = new LpPagerSnapHelper();
            lpPagerSnapHelper.AttachToRecyclerView(recyclerView);
            _indicator = view.FindViewById<CirclePageIndicator>(Resource.Id.child_section_circle_indicator);
            _gradientOverlay = view.FindViewById(Resource.Id.child_sections_gradient_overlay);
            _indicator.SetSnapHelper(lpPagerSnapHelper, recyclerView);
            _indicator.SetSnap(true);
            _indicator.SetRadiusMultipier(4);
            var headerSize = 0f;
            // The header size filled in by SetSectionHeader through the ref argument is passed on
            // to SetSectionSize.
            SetSectionHeader(ref headerSize);
            SetSectionSize(headerSize);
            if (_timer == null)
            {

                _timer = new Timer(5000);
                _actionOnTime += () =>
                {
                    var adapter = recyclerView.GetAdapter();
                    var position = _indicator.GetCurrentPage();
                    // Wraps from the last page back to 0: with 3 child sections, page 2 leads to 0
                    // and page 0 leads to 1.
                    var nextPosition = position == adapter.ItemCount - 1 ? 0 : position + 1;
                    recyclerView.GetLayoutManager().SmoothScrollToPosition(recyclerView, null, nextPosition);
                };
                lpPagerSnapHelper.OnChangePageEvent += (sender, args) =>
                {
                    _timer.Stop();
                    _timer.Start();
                };
            }
            // Unlike the big slideshow, the overlay here depends only on page count and is set
            // once in the constructor.
            var hasPages = Section.ChildSections.Count() > 1;
            _indicator.Visibility = hasPages ? ViewStates.Visible : ViewStates.Gone;
            _gradientOverlay.Visibility = hasPages ? ViewStates.Visible : ViewStates.Gone;
        }

        #endregion

        #region interface methods

        public Timer GetTimer()
        {
            return _timer;
        }

        public System.Action GetAction()
        {
            return _actionOnTime;
        }
        public override void Bind(int position, IMainScreenElement dataItem)
        {
            if (Section == null)
                return;
            BindHeaderText();
            // Every Bind replaces the adapter's list and redraws all tiles.
            _adapter.BindChildSections(Section.ChildSections);
        }

        #endregion

        #region private fields

        private Timer _timer;
        private ChildSectionSlideShowAdapter _adapter;
        private System.Action _actionOnTime;
        private CirclePageIndicator _indicator;
        private View _gradientOverlay;

        #endregion
    }
}
