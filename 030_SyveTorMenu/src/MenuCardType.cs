/*
 * Menu card kinds, with explicit numeric values.
 */
namespace SyveTor.Menu
{
    public enum MenuCardType
    {
        Present = 0,
        Offer = 1,
        MenuItem = 2
    }
}
