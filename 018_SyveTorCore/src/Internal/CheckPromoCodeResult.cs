/*
 * Result of checking a promo code; NotDefined is the default zero value.
 */
namespace SyveTor.Core.Internal
{
    public enum CheckPromoCodeResult
    {
        NotDefined,
        Accepted,
        Retry,
        Rejected
    }
}
