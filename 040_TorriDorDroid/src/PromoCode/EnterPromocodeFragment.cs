using System.Threading.Tasks;
using SyveTor.PromoCode;

namespace TorriDor.Droid.PromoCode
{
    /// <summary>
    /// A promo code entered later, from a card: the referral code's screen, sending the code as a
    /// promo code; "no code" goes back.
    /// </summary>
    public class EnterPromocodeFragment : EnterReferralPromocodeFragment
    {
        public new static EnterPromocodeFragment NewInstance()
        {
            return new EnterPromocodeFragment();
        }

        protected override void OnNoCode()
        {
            Activity?.OnBackPressed();
        }

        protected override Task SendCode(string code)
        {
            return PromoCodeModule.Instance.Controller.OnEnterPromocode(code);
        }
    }
}
