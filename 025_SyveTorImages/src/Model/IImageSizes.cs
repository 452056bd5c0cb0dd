/*
 * Supplies the pixel size ImageFactory.Builder uses for each size category.
 */
namespace SyveTor.Images.Model
{
    public interface IImageSizes
    {
        ImageSize GetPreviewIconSize();
        ImageSize GetCardImageSize();
        ImageSize GetDefaultPreviewCardSize();
        ImageSize GetMenuCategoryImageSize();
        ImageSize GetMenuItemPreviewImage();
    }
}
