/*
 * A CommonAction whose write-only IsAppLaunchPromocode setter stores its value in the inherited
 * Flag.
 */
using SyveTor.Core.Utils;

namespace SyveTor.PromoCode.Actions
{
    public class PromoCodeAction : CommonAction
    {
        public bool IsAppLaunchPromocode
        {
            set => Flag = value;
        }
    }
}
