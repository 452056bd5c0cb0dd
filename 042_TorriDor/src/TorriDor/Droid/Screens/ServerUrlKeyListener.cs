using Android.Views;

namespace TorriDor.Droid.Screens
{
    /// <summary>
    /// A key listener that returns false for every key, so it never consumes an event and the
    /// view's default handling goes on.
    /// </summary>
    public class ServerUrlKeyListener : Java.Lang.Object, Android.Views.View.IOnKeyListener
    {
        public bool OnKey(View v, Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            return false;
        }
    }
}
