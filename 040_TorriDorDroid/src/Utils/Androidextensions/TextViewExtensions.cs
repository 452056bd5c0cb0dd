using Android.Views;
using Android.Widget;

namespace TorriDor.Droid.Utils.Androidextensions
{
    /// <summary>
    /// Texts the screens set with a rule: icon-font symbols, prices whose last symbol is the coin,
    /// texts that hide their view when empty.
    /// </summary>
    public static partial class AndroidUtils
    {
        /// <summary>
        /// The symbol stands for an icon of the app's icon font.
        /// </summary>
        public static void SetIconFontSymbol(this TextView textView, string symbol)
        {
            textView.Text = symbol;
        }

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
