/*
 * Stops the user from scrolling an app bar by dragging it, by giving the bar's behavior a drag
 * callback that always refuses.
 */
using Google.Android.Material.AppBar;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public static class AppBarLayoutExtension
    {
        /// <summary>
        /// To turn off scrolling when the CollapsingToolbarLayout is inside the AppBarLayout.
        /// </summary>
        public static void DisableScrolling(this AppBarLayout appBarLayout)
        {
            // If no AppBarLayout.Behavior is attached yet, one is created and set, so the callback
            // has a behavior to attach to.
            if (appBarLayout.GetBehavior() is not AppBarLayout.Behavior behavior)
            {
                behavior = new AppBarLayout.Behavior();
                appBarLayout.SetBehavior(behavior);
            }

            behavior.SetDragCallback(new NoDragCallBack());
        }
    }

    public class NoDragCallBack : AppBarLayout.Behavior.DragCallback
    {
        public override bool CanDrag(Java.Lang.Object o)
        {
            return false;
        }
    }
}
