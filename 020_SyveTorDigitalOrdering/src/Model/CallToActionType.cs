/*
 * Tells whether a call to action targets a single item or a category.
 */
namespace SyveTor.DigitalOrdering.Model
{
    public enum CallToActionType
    {
        Item,
        Category
    }
}
