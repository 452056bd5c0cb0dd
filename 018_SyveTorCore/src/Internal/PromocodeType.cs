/*
 * Separates referral codes from coupon codes; Referral is the zero value.
 */
namespace SyveTor.Core.Internal
{
    public enum PromocodeType
    {
        Referral,
        Coupon
    }

}
