/*
 * Supplies platform image dimensions for preview icons, special and regular cards, menu categories
 * and menu item previews.
 */
namespace SyveTor.Core.Model
{
    public interface IImageSize
    {
        ImageSize GetPreviewIconSize();
        ImageSize GetSpecialCardImageSize();
        ImageSize GetCardImageSize();
        ImageSize GetMenuCategoryImageSize();
        ImageSize GetMenuItemPreviewImage();
    }
}
