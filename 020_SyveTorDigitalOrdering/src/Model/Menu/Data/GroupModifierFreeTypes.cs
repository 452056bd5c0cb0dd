/*
 * Ways a group modifier can be free: none, by price, by quantity or by points.
 */
namespace SyveTor.DigitalOrdering.Model.Menu.Data
{
    public enum GroupModifierFreeTypes
    {
        None,
        Price,
        Quantity,
        Points
    }
}
