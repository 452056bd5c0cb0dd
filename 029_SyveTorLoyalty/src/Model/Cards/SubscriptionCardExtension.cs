/*
 * Adds a check of whether any present on a subscription card has the given id.
 */
using System.Linq;

namespace SyveTor.Loyalty.Model.Cards
{
    public static class SubscriptionCardExtension
    {
        public static bool IsLinkedPresentIsNotEmpty(this SubscriptionCard subCard, int linkedPresentId)
        {
            // An empty Presents list gives false.
            return subCard.Presents.Any(p => p.Id == linkedPresentId);
        }
    }
}
