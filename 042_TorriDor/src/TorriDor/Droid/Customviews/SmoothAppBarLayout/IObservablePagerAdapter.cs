/*
 * Lets a pager adapter return the IObservableFragment at a page position.
 */
using Android.Support.V4.View;

namespace TorriDor.Droid.Customviews.SmoothAppBarLayout
{
	public interface IObservablePagerAdapter
	{
		IObservableFragment GetObservableFragment(int position);
	}
}
