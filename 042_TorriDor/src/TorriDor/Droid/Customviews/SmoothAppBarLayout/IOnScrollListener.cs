/*
 * Receives a view's scroll position, per-axis deltas and an accuracy flag on each change.
 */
using Android.Support.V4.View;
using Android.Views;

namespace TorriDor.Droid.Customviews.SmoothAppBarLayout
{
	public interface IOnScrollListener
	{
        void OnScrollChanged(View view, int x, int y, int dx, int dy, bool accuracy);
	}
}
