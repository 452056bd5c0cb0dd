/*
 * Shows a parent section's images as an auto-advancing horizontal slideshow with a page indicator,
 * a gradient overlay and a bottom button. The constructor looks the section up by id and wires the
 * adapter, snap helper and indicator. It also builds a five-second timer and an advance action,
 * which a caller obtains through GetTimer and GetAction, and each page change restarts the timer.
 * Bind chooses which overlay parts show from the section's slideshow text and pushes the current
 * image list into the adapter.
 */
using System.Timers;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using SyveTor.Core;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Backend.UI;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Helpers;
using LoyaTorriDor.Droid.Helpers;

namespace TorriDor.Droid.Main.MainScreen.ViewHolders
{
    public class BigSlideshowSectionViewHolder : SectionViewHolder, ISlideOnTime
    {
        #region constructors

        public BigSlideshowSectionViewHolder(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public BigSlideshowSectionViewHolder(View view, int sectionId) : base(view)
        {
            // If the id does not resolve to a ParentSection, construction stops here, the fields
            // stay null, and Bind later does nothing.
            Section = LpBackend.Instance.GetSection(sectionId) as ParentSection;
            if (Section == null)
                return;

            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.list);
            // Nested scrolling is turned off so the horizontal list does not take part in its
            // parent's scrolling.
            ViewCompat.SetNestedScrollingEnabled(recyclerView, false);
            _adapter = new BigSlideShowSectionAdapter { HasStableIds = true };
            recyclerView.SetAdapter(_adapter);
            recyclerView.SetLayoutManager(new LinearLayoutManager(recyclerView.Context, LinearLayoutManager.Horizontal, false));
            var lpPagerSnapHelper = new LpPagerSnapHelper();
            lpPagerSnapHelper.AttachToRecyclerView(recyclerView);
            _indicator = view.FindViewById<CirclePageIndicator>(Resource.Id.child_section_circle_indicator);
            _gradientOverlay = view.FindViewById(Resource.Id.child_sections_gradient_overlay);
            _indicator.SetSnapHelper(lpPagerSnapHelper, recyclerView);
            _indicator.SetSnap(true);
            _indicator.SetRadiusMultipier(4);
            if(Section.ParentSectionCustomization.Images.Count <= 1)
            {
                _indicator.Visibility = ViewStates.Gone;
            }

            SetSectionSize(0);
            // _timer is always null in a fresh instance, so this block runs once per holder.
            if (_timer == null)
            {
               
                _timer = new Timer(5000);
                _actionOnTime += () =>
                {
                    var adapter = recyclerView.GetAdapter();
                    var position = _indicator.GetCurrentPage();
                    // Wraps around: with 4 images, page 3 is the last, so the next target is 0,
                    // while from page 1 it is 2.
                    var nextPosition = position == adapter.ItemCount - 1 ? 0 : position + 1;
                    recyclerView.GetLayoutManager().SmoothScrollToPosition(recyclerView, null, nextPosition);
                };
                // Each page-change event restarts the timer, so the next automatic advance comes a
                // full interval after the latest page change.
                lpPagerSnapHelper.OnChangePageEvent += (sender, args) =>
                {
                    _timer.Stop();
                    _timer.Start();
                };
            }
            _bottomButton = view.FindViewById<BottomButton>(Resource.Id.dynamicBottomButton);
            _bottomButton.SetActionButtonClick((arg1, arg2) =>
            {
                LpBackend.Instance.OnClickedSection(Section.Id);
            });
        }

        #endregion

        #region public methods
        public override void Bind(int position, IMainScreenElement dataItem)
        {
            if (Section == null)
                return;
            string text = Section.GetBigSlideshowText();
            // Without text, the button, indicator and overlay are all hidden, leaving only the
            // images.
            if (string.IsNullOrEmpty(text))
            {
                _bottomButton.Visibility = ViewStates.Gone;
                _indicator.Visibility = ViewStates.Gone;
                _gradientOverlay.Visibility = ViewStates.Gone;
            }
            else
            {
                // The indicator rule matches the constructor: dots show only for more than one
                // image.
                var hasPages = Section.ParentSectionCustomization.Images.Count > 1;
                _bottomButton.Visibility = ViewStates.Visible;
                _indicator.Visibility = hasPages ? ViewStates.Visible : ViewStates.Gone;
                _gradientOverlay.Visibility = ViewStates.Visible;
                _bottomButton.ActionText.Text = text;
            }
            // Images are pushed on every Bind, even when the overlay parts are hidden.
            _adapter.UpdateImages(Section.ParentSectionCustomization.Images);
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

        #endregion

        #region private fields

        private Timer _timer;
        private BigSlideShowSectionAdapter _adapter;
        private BottomButton _bottomButton;
        System.Action _actionOnTime;
        private CirclePageIndicator _indicator;
        private View _gradientOverlay;

        #endregion
    }
}
