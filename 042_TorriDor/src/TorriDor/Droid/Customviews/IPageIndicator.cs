/*
 * Page indicator contract: binds to a ViewPager, optionally at a start position, and follows its
 * page changes.
 */
using Android.Support.V4.View;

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
