/*
 * Splash screen fragment that may be shown before the backend has loaded. It applies the default
 * window insets to its root layout. It also closes the hosting activity when a result for request
 * code 1010 comes back canceled.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Utils.Androidextensions;
using SyveTor.Core.UI;
using SyveTor.Backend;
using Android.Content;
using SyveTor.Analytics;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using TorriDor.Droid.Main.MainScreen;
using Android.App;

namespace TorriDor.Droid.Main
{
    public class SplashScreenFragment : RootScreenFragment, IResultActivityResolvable
    {
        protected override int LayoutResource => Resource.Layout.splash_screen_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.SplashScreen;

        public override int StatusBarColor => Resource.Color.circuit_primary;

        public override bool CanLoadWithoutBackend => true;

        protected override void SetupView(View view)
        {
            view.FindViewById(Resource.Id.root_layout).SetDefaultWindowInstetes();
        }

        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            // The base handler runs first for every result, and only after that is the 1010 and
            // Canceled case checked; any other code or result is left to the base class.
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == 1010 && resultCode == (int)Result.Canceled)
            {
                Activity.Finish();
            }
        }
    }
}
