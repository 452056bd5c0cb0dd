/*
 * Reads a partner feature flag: the sync setting counts as enabled when any specific setting
 * carries its name, whatever that setting's value, and a null settings list yields false.
 */
using SyveTor.Partner;
using System.Linq;

namespace SyveTor.Loyalty.Utils
{
    public static class ModuleExtensions
    {
        private const string EnabledSyncForGiftsBonusAndCouponName = "ENABLED_SYNC_FOR_GIFTS_BONUS_AND_COUPONS";

        public static bool EnabledSyncForGiftsBonusAndCoupons(this PartnerModule partnerModule)
        {
            return partnerModule.SpecificSettings?.FirstOrDefault(x => x.Name == EnabledSyncForGiftsBonusAndCouponName) != null;
        }
    }
}
