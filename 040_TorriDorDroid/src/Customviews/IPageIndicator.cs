/*
 * A ViewPager page-change listener that can be bound to a pager, optionally at an initial
 * position.
 */
using AndroidX.ViewPager.Widget;

namespace TorriDor.Droid.Customviews
{
    public interface IPageIndicator : ViewPager.IOnPageChangeListener
    {
        void SetViewPager(ViewPager view);
        void SetViewPager(ViewPager view, int initialPosition);
        void SetCurrentItem(int item);
        void NotifyDataSetChanged();
    }
}
