/*
 * Internal contract with one UpdateScreen method for refreshing a fragment's screen.
 */
using Android.Animation;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;

namespace TorriDor.Droid.Screens.Viewhelpers
{
    interface IFragmentFrontend
    {
        void UpdateScreen();
    }
}
