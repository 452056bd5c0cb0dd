/*
 * Icon shown for the cart button, chosen from the sync reply.
 */
namespace SyveTor.Menu
{
    public enum IconType
    {
        Cart,
        Instruments
    }
}
