using Android.App;
using SyveTor.Content;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Content
{
    /// <summary>
    /// The sizes the content module lays cards out with, in pixels of this screen (dp times the
    /// screen's density).
    /// </summary>
    public class ContentFrontend : AppFrontend, IContentFrontend
    {
        private static float Density => Application.Context.Resources.DisplayMetrics.Density;

        private static float Dp(float dp) => dp * Density;

        public float ScreenWidth => Application.Context.Resources.DisplayMetrics.WidthPixels;

        public float ScreenPadding => Dp(16);

        public float HorizontalPaddingBetweenCards => Dp(8);

        public float SmallHorizontalPaddingBetweenCards => Dp(4);

        public float VerticalPaddingBetweenCards => Dp(8);

        public float DefaultCardHeight => Dp(200);

        public float SpecialCardHeight => Dp(120);

        public float WithImageAndLeftDescriptionCardHeight => Dp(100);

        public float DefaultRadiusCorner => Dp(4);

        public float ChildSectionHeight => Dp(64);
    }
}
