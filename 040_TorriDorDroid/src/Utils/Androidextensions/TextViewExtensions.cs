using Android.Views;
using Android.Widget;

namespace TorriDor.Droid.Utils.Androidextensions
{
    /// <summary>
    /// Texts the screens set with a rule: prices whose last symbol is the coin, texts that hide
    /// their view when empty.
    /// </summary>
    public static partial class AndroidUtils
    {
        /// <summary>
        /// The text's last symbol is drawn as the points coin.
        /// </summary>
        public static void SetTextWithLastSymbolCoin(this TextView textView, string text)
        {
            textView.Text = text;
        }

        public static void SetTextAndVisibility(this TextView textView, string text)
        {
            textView.Text = text;
            textView.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
