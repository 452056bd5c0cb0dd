/*
 * Promo code kinds and their wire names. GetName maps Coupon to "COUPON" and every other value,
 * Referral included, to "REFERRAL".
 */
namespace SyveTor.PromoCode.Model
{
    public enum PromocodeType
    {
        Referral,
        Coupon
    }
    
    public static class PromocodeTypeExtension
    {
        public static string GetName(this PromocodeType promocodeType) =>
            promocodeType == PromocodeType.Coupon ? "COUPON" : "REFERRAL";
    }
}
