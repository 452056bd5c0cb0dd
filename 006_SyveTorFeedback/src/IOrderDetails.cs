/*
 * Lookup that tells whether a given order id is a delivery order.
 */
namespace SyveTor.Feedback
{
    public interface IOrderDetails
    {
        bool IsDelivery(int orderId);
    }
}
