using Android.Views;
using Android.Widget;

namespace TorriDor.Droid.Utils.Androidextensions
{
    /// <summary>
    /// A text that hides its view when empty.
    /// </summary>
    public static partial class AndroidUtils
    {
        public static void SetTextAndVisibility(this TextView textView, string text)
        {
            textView.Text = text;
            textView.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
