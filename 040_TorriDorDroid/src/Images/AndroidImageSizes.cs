using Android.App;
using SyveTor.Images.Model;

namespace TorriDor.Droid.Images
{
    /// <summary>
    /// The image sizes the app asks the server for, from this screen's width: cards the full
    /// width, previews half of it, icons a sixth.
    /// </summary>
    public class AndroidImageSizes : IImageSizes
    {
        private static int ScreenWidth => Application.Context.Resources.DisplayMetrics.WidthPixels;

        public ImageSize GetPreviewIconSize() => new ImageSize(ScreenWidth / 6, ScreenWidth / 6);

        public ImageSize GetCardImageSize() => new ImageSize(ScreenWidth, ScreenWidth * 5 / 9);

        public ImageSize GetDefaultPreviewCardSize() => new ImageSize(ScreenWidth / 2, ScreenWidth * 5 / 18);

        public ImageSize GetMenuCategoryImageSize() => new ImageSize(ScreenWidth / 2, ScreenWidth * 5 / 18);

        public ImageSize GetMenuItemPreviewImage() => new ImageSize(ScreenWidth / 3, ScreenWidth / 3);
    }
}
