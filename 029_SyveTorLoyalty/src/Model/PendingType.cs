/*
 * Lists the four kinds of pending card use, one for each Pending factory.
 */
namespace SyveTor.Loyalty.Model
{
    public enum PendingType
    {
        Present, BonusCard, DiscountCard, PayWithPointsCard
    }
}
