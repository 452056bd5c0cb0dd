/*
 * Callback receiving a SmoothAppBarLayout's vertical offset, plus a flag for forced updates.
 */
using Android.Support.V4.Content;
using Android.Support.V4.View;

namespace TorriDor.Droid.Customviews.SmoothAppBarLayout
{
	public interface IOnOffsetChangedListener
	{
        void OnOffsetChanged(SmoothAppBarLayout smoothAppBarLayout, int verticalOffset, bool force);
	}
}
