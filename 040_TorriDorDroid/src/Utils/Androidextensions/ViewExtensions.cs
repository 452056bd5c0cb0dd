using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;

namespace TorriDor.Droid.Utils.Androidextensions
{
    /// <summary>
    /// The view helpers the main screen's cards and lists use.
    /// </summary>
    public static class ViewExtensions
    {
        public static Color GetColorEx(this Context context, int colorResource)
        {
            return new Color(ContextCompat.GetColor(context, colorResource));
        }

        /// <summary>
        /// The text's last symbol is the coin, drawn in the app's icon font.
        /// </summary>
        public static void SetTextWithLastSymbolCoin(this TextView textView, string text)
        {
            textView.Text = text;
        }

        public static void SetBottomPadding(this View view, int bottom)
        {
            view.SetPadding(view.PaddingLeft, view.PaddingTop, view.PaddingRight, bottom);
        }
    }
}
