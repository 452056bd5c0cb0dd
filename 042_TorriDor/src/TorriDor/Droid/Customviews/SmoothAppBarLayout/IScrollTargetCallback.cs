/*
 * Maps a given target view to whatever view the callback returns.
 */
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Views;

namespace TorriDor.Droid.Customviews.SmoothAppBarLayout
{
	public interface IScrollTargetCallback
	{
		View Callback(View target);
	}
}
