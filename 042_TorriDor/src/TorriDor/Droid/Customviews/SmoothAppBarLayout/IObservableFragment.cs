/*
 * Fragment contract that supplies a scroll target view and reacts to SmoothAppBarLayout vertical
 * offset changes with a bool result.
 */
using Android.Support.V4.View;
using Android.Views;
using ObservableScrollView;

namespace TorriDor.Droid.Customviews.SmoothAppBarLayout
{
	public interface IObservableFragment
	{
		View GetScrollTarget();
		bool OnOffsetChanged(SmoothAppBarLayout smoothAppBarLayout, View target, int verticalOffset);
	}
}
