/*
 * Fades the attached view with the app bar: opaque when expanded, transparent when fully
 * collapsed.
 */
using Android.Views;
using Google.Android.Material.AppBar;

namespace TorriDor.Droid.User.Behaviors
{
    public class ProfileScreenTitleBehavior : OffSetBehavoir
    {
        protected override void OnOffsetChanged(AppBarLayout appBarLayout, View child, float percentFactor) =>
            child.Alpha = percentFactor;
    }
}
