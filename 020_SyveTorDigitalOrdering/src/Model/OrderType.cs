/*
 * Order kinds with explicit values 0, 1 and 2, which fix each member's number whatever the
 * declaration order.
 */
namespace SyveTor.DigitalOrdering.Model
{
    public enum OrderType
    {
        Default = 0, 
        FastOrder = 1,
        CallToAction = 2
    }
}
