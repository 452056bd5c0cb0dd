/*
 * Looks up the custom promo code check URL in the partner settings, and treats any usable URL as
 * the switch for literal promo code mode.
 */
using System.Linq;

using SyveTor.Partner;

namespace SyveTor.PromoCode.Utils
{
    public static class ModuleExtensions
    {
        public static string GetCustomPromoCodeUrl(this PartnerModule partnerModule) =>
            partnerModule?.SpecificSettings?
                .FirstOrDefault(x => x.Name == "CHECK_CUSTOM_PROMO_CODE")?.Value;

        /// <summary>
        /// A URL that is null, empty or whitespace means the mode is off.
        /// </summary>
        public static bool IsLiteralPromoCode(this PartnerModule partnerModule) =>
            !string.IsNullOrWhiteSpace(partnerModule.GetCustomPromoCodeUrl());
    }
}
