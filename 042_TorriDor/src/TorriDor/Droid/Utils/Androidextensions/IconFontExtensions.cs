using Android.Widget;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public static partial class AndroidUtils
    {
        /// <summary>
        /// Shows one symbol of the app's icon font (a letter such as "J" for a phone).
        /// </summary>
        public static void SetIconFontSymbol(this TextView view, string symbol)
        {
            view.Text = symbol;
        }
    }
}
