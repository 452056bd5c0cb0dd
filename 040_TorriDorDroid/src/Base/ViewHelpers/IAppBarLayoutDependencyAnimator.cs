using Android.Widget;

namespace TorriDor.Droid.Base.ViewHelpers
{
    /// <summary>
    /// Interface for animators to build dependency between <see cref="Android.Support.Design.Widget.AppBarLayout"/> and some view or layout.
    /// </summary>
    public interface IAppBarLayoutDependencyAnimator
    {
        /// <summary>
        /// Maximum value of dependency view that indicates fully collapse state of <see cref="Android.Support.Design.Widget.AppBarLayout"/>.
        /// </summary>
        int MaxValue { get; set; }
    }
}
