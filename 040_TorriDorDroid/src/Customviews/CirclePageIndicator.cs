using Android.Content;
using Android.Util;
using Android.Views;
using LoyaTorriDor.Droid.Helpers;

namespace TorriDor.Droid.Customviews
{
    /// <summary>
    /// The page dots under a paged list: follows the page its snap helper snaps to.
    /// </summary>
    public class CirclePageIndicator : View
    {
        private int _currentPage;
        private bool _snap;
        private int _radiusMultiplier = 1;

        public CirclePageIndicator(Context context) : base(context) { }

        public CirclePageIndicator(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Follows the pages the snap helper snaps the list to.
        /// </summary>
        public void SetSnapHelper(LpPagerSnapHelper snapHelper, Android.Support.V7.Widget.RecyclerView recyclerView)
        {
            snapHelper.OnChangePageEvent += (sender, page) => _currentPage = page;
        }

        /// <summary>
        /// With snap on, the dot jumps to a page only once it is reached.
        /// </summary>
        public void SetSnap(bool snap)
        {
            _snap = snap;
        }

        public void SetRadiusMultipier(int multiplier)
        {
            _radiusMultiplier = multiplier;
        }

        public int GetCurrentPage()
        {
            return _currentPage;
        }
    }
}
