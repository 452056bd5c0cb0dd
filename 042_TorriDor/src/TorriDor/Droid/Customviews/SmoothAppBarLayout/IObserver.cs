/*
 * Wraps a view whose scrolling can be observed by registering an IOnScrollListener.
 */
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Views;

namespace TorriDor.Droid.Customviews.SmoothAppBarLayout
{
	public interface IObserver
	{
		View GetView();
		void SetOnScrollListener(IOnScrollListener onScrollListener);
	}
}
