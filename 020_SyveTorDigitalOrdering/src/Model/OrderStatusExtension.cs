/*
 * Groups order statuses into failed and not-failed sets. A status outside both lists makes each
 * method return false, so the two are not strict opposites.
 */
namespace SyveTor.DigitalOrdering.Model
{
    public static class OrderStatusExtension
    {
        public static bool IsFailed(this OrderStatus orderStatus)
        {
            return orderStatus == OrderStatus.Failed || orderStatus == OrderStatus.NotExists;
        }

        public static bool IsNotFailed(this OrderStatus orderStatus)
        {
            return orderStatus == OrderStatus.Processing
                   || orderStatus == OrderStatus.Processed
                   || orderStatus == OrderStatus.Canceled;
        }
    }
}
