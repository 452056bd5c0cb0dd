using Android.OS;
using Android.Webkit;

namespace TorriDor.Droid.Base.Utils.WebHelpers
{
    /// <summary>
    /// What the app's web views share.
    /// </summary>
    public static class LpWebClient
    {
        /// <summary>
        /// Removes every cookie the app's web views hold.
        /// </summary>
        public static void ClearWebViewCache()
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                CookieManager.Instance.RemoveAllCookies(null);
            }
            else
            {
                CookieManager.Instance.RemoveAllCookie();
            }
        }
    }
}
