/*
 * Fades a view in step with the app bar offset, using the base behavior's percent factor directly
 * as alpha.
 */
using Android.Content;
using Android.Support.Design.Widget;

using Android.Util;
using Android.Views;

namespace TorriDor.Droid.Utils.Behaviors
{
    public class ProfileScreenTitleBehavior : OffSetBehavoir
    {
        protected override void OnOffsetChanged(AppBarLayout appBarLayout, View child, float percentFactor)
        {
            child.Alpha = percentFactor;
        }
    }
}
