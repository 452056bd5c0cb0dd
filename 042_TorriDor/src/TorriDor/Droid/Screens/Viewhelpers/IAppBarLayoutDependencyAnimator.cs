/*
 * Exposes a settable integer MaxValue for app bar dependency animators.
 */
using Android.Support.Design.Behavior;

namespace TorriDor.Droid.Screens.Viewhelpers
{
    public interface IAppBarLayoutDependencyAnimator
    {
		int MaxValue { get; set; }
    }
}
