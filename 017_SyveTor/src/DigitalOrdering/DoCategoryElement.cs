/*
 * Wraps a menu category as a main-screen tile, using the gift category card type for gift
 * categories without an image and the regular category type for the rest.
 */
using SyveTor.Backend.UI;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Model.Menu;

namespace SyveTor.DigitalOrdering
{
    public class DoCategoryElement : IMainScreenElement
    {
        public readonly bool IsNeedFillTint;

        public Category Category { get; }
    
        public MainScreenElementType ScreenCardType { get; }
        
        public DoCategoryElement(Category category)
        {
            Category = category;
            ScreenCardType = category.IsGiftCategory && category.Image == null
                ? MainScreenElementType.GiftCategory
                : MainScreenElementType.DoCategory;
            // True only when the label has visible text.
            IsNeedFillTint = !string.IsNullOrWhiteSpace(category.Label);
        }
    }
}
